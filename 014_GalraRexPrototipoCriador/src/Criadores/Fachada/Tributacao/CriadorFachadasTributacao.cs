/*
 * Returns an IFachadaTributacao from one static method that forwards that interface type to the
 * inherited generic Crie.
 */
using GalraRex.PrototipoCriador.Interfaces.Fachada.Tributacao;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.Fachada.Tributacao
{
    public class CriadorFachadasTributacao : CriadorAbstrato
    {
        public static IFachadaTributacao CrieFachadaTributacao()
        {
            return Crie<IFachadaTributacao>();
        }
    }
}
