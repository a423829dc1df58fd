/*
 * Argument-free static factories for product-related interfaces, each delegating to the inherited
 * generic Crie and returning the interface type as is. One method instead passes an existing
 * IProdutoGrade to Crie as an argument when it builds the proxy.
 */
using GalraRex.PrototipoCriador.Interfaces.Acoes;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using JalteTia.Utilitarios.Criadores;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;

namespace GalraRex.PrototipoCriador.Criadores.Metadados.Logistica
{
    /// <summary>
    /// Criador responsável por criar conceitos de produtos
    /// </summary>
    public class CriadorConceitosProduto : CriadorAbstrato
    {
        public static IProduto CrieProduto()
        {
            return Crie<IProduto>();
        }

        /// <summary>
        /// Although this method is just named Crie, it returns IProdutoGrade. The explicit type
        /// argument in its body makes the call go to the inherited generic overload, not back into
        /// this method.
        /// </summary>
        public static IProdutoGrade Crie()
        {
            return Crie<IProdutoGrade>();
        }

        public static IGrade CrieGrade()
        {
            return Crie<IGrade>();
        }

        public static ITamanho CrieTamanho()
        {
            return Crie<ITamanho>();
        }

        public static ICor CrieCor()
        {
            return Crie<ICor>();
        }

        public static ICaixa CrieCaixa()
        {
            return Crie<ICaixa>();
        }

        public static IProdutoGradeVirtualProxy CrieVirtualProxy(IProdutoGrade produto)
        {
            return Crie<IProdutoGradeVirtualProxy>(produto);
        }

        public static IProdutoGradeSimples CrieProdutoSimples()
        {
            return Crie<IProdutoGradeSimples>();
        }

        /// <summary>
        /// Despite the Grupo in its name, this method returns ICategoriaProduto.
        /// </summary>
        public static ICategoriaProduto CrieGrupoProduto()
        {
            return Crie<ICategoriaProduto>();
        }

        /// <summary>
        /// Returns IActPesquisaProduto directly, without the AcaoPesquisaAbstrata conversion that
        /// CriadorAcoesPesquisa applies.
        /// </summary>
        public static IActPesquisaProduto CrieActPesquisaProduto()
        {
            return Crie<IActPesquisaProduto>();
        }
    }
}
