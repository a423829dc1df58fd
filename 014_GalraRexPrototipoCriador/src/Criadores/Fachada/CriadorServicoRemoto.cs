/*
 * Static Crie returns an IFachadaTesteServicoRemoto by forwarding that interface type to the
 * inherited generic Crie.
 */
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.Fachada
{
    public class CriadorServicoRemoto : CriadorAbstrato
    {
        public static IFachadaTesteServicoRemoto Crie()
        {
            return Crie<IFachadaTesteServicoRemoto>();
        }
    }
}
