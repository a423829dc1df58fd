/*
 * Returns an IFachadaFinanceiro from a static Crie that forwards to the inherited generic Crie
 * with that interface type.
 */
using JalteTia.Utilitarios.Criadores;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Financeiro;


namespace GalraRex.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaFinanceiro : CriadorAbstrato
    {
        public static IFachadaFinanceiro Crie()
        {
            return Crie<IFachadaFinanceiro>();
        }
    }
}
