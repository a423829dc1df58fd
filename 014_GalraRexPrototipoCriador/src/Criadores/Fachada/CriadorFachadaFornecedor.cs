/*
 * Static Crie returns an IFachadaFornecedor by forwarding to CriadorAbstrato's generic Crie with
 * that interface.
 */
using GalraRex.PrototipoCriador.Interfaces.Fachada.Papel;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaFornecedor : CriadorAbstrato
    {
        public static IFachadaFornecedor Crie()
        {
            return Crie<IFachadaFornecedor>();
        }
    }
}
