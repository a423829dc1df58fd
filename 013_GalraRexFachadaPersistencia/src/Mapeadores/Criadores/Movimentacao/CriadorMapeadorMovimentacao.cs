namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao
{
    using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica;

    using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;

    using JalteTia.Utilitarios.Criadores;

    /// <summary>
    /// Criador de mapeadores de movimentacao
    /// </summary>
    public class CriadorMapeadorMovimentacao: CriadorAbstrato
    {
        /// <summary>
        /// Cria o mapaedor de movimentacao de vendas
        /// </summary>
        public static IMapeadorMovimentacao CrieMapeadorVendas()
        {
            // Vendas and Orcamentos resolve different interfaces behind the same
            // IMapeadorMovimentacao return type. Callers that need more than that type must cast.
            return Crie<IMapeadorVendas>();
        }

        /// <summary>
        /// Cria o mapaedor de movimentacao de orcamentos
        /// </summary>
        public static IMapeadorMovimentacao CrieMapeadorOrcamento()
        {
            return Crie<IMapeadorOrcamentos>();
        }

        /// <summary>
        /// Cria o mapeador de produto
        /// </summary>
        /// <returns>Retorna um mapeador de produto criado</returns>
        public static IMapeadorProduto CrieMapeadorProduto()
        {
            return Crie<IMapeadorProduto>();
        }

        /// <summary>
        /// Despite the method name, this resolves the item mapper, IMapeadorItemMovimentacao.
        /// </summary>
        public static IMapeadorItemMovimentacao CrieMapeadorMovimentacao()
        {
            return Crie<IMapeadorItemMovimentacao>();
        }

        /// <summary>
        /// Cria o mapeador de Nfse Manual
        /// </summary>
        /// <returns>Retorna o mapeador de Nfse manual criado</returns>
        public static IMapeadorNfse CrieMapeadorNfse()
        {
            // Manual Nfse and central Nfse are separate interfaces with separate factory methods.
            return Crie<IMapeadorNfse>();
        }

        /// <summary>
        /// Cria o mapeador da central de Nfse
        /// </summary>
        /// <returns>Retorna o mapeador da central de nfse criado</returns>
        public static IMapeadorCentralNfse CrieMapeadorCentralNfse()
        {
            return Crie<IMapeadorCentralNfse>();
        }

        /// <summary>
        /// Cria o mapeador de motivo de nao venda
        /// </summary>
        public static IMapeadorMotivoNaoVenda CrieMapeadorMotivoNaoVenda()
        {
            return Crie<IMapeadorMotivoNaoVenda>();
        }

		/// <summary>
		/// Cria o mapeador de movimento cancelamento legado.
		/// </summary>
		/// <returns>Retorna o mapeador de movimento cancelamento legado.</returns>
		public static IMapeadorMovimentoCancelamentoLegado CrieMapeadorMovimentoCancelamentoLegado()
		{
			// Resolved like the others, through the inherited generic Crie, with the cancellation
			// interface as type argument.
			return Crie<IMapeadorMovimentoCancelamentoLegado>();
		}

        /// <summary>
        /// Cria o mapeador de movimentacao de bem imobilizado
        /// </summary>
        public static IMapeadorMovimentacaoBemImobilizado CrieMapeadorMovimentacaoBemImobilizado()
        {
            return Crie<IMapeadorMovimentacaoBemImobilizado>();
        }

        /// <summary>
        /// Cria o objeto responsavel por realizar a persistencia do documento fiscal.
        /// </summary>
        /// <returns>Retorna o objeto criado.</returns>
        public static IMapeadorDocumentoFiscal CrieMapeadorDocumentoFiscal()
        {
            return Crie<IMapeadorDocumentoFiscal>();
        }
    }
}
