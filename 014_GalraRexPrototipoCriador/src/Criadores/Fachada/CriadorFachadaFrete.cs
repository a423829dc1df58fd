/*
 * Static Crie returns an IFachadaFrete by forwarding to CriadorAbstrato's generic Crie with that
 * interface.
 */
using JalteTia.Utilitarios.Criadores;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;

namespace GalraRex.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaFrete : CriadorAbstrato
    {
        public static IFachadaFrete Crie()
        {
            return Crie<IFachadaFrete>();
        }
    }
}
