/*
 * Returns an IFachadaSincronizacoesEcommerce from one static method that forwards the interface
 * type to CriadorAbstrato's generic Crie.
 */
using GalraRex.PrototipoCriador.Interfaces.Fachada.Ecommerce;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.Fachada.Ecommerce
{
    public class CriadorFachadaSincronizacoesEcommerce : CriadorAbstrato
    {
        public static IFachadaSincronizacoesEcommerce CrieFachadaSincronizacoesEcommerce()
        {
            return Crie<IFachadaSincronizacoesEcommerce>();
        }
    }
}
