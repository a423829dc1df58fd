/*
 * Groups four static facade factories, for configurations, replication, electronic fiscal document
 * configuration and NFSe configuration. Each one is a single call to the inherited Crie<T> with
 * the matching interface type, so adding a facade means adding one more method of the same shape.
 */
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Utilitarios.Criadores;


namespace DradaRix.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadas : CriadorAbstrato
    {
        public static IFachadaConfiguracoes CrieFachadaConfiguracoes()
        {
            return Crie<IFachadaConfiguracoes>();
        }
        public static IFachadaReplicacao CrieFachadaReplicacao()
        {
            return Crie<IFachadaReplicacao>();
        }
        public static IFachadaConfiguracaoDocumentoFiscalEletronico CrieFachadaConfiguracaoDocumentoFiscalEletronico()
        {
            return Crie<IFachadaConfiguracaoDocumentoFiscalEletronico>();
        }
        public static IFachadaConfiguracaoNFSe CrieFachadaConfiguracaoNFSe()
        {
            return Crie<IFachadaConfiguracaoNFSe>();
        }
    }
}
