namespace GalraRex.DominioProblema.DTO {
    /// <summary>
    /// Representa o filtro de pesquisa do relatório de Movimentações Contábeis.
    /// </summary>
    public class DTOFiltroMovimencoesContabeis : IDTOFiltroMovimencoesContabeis {
        public string DataInicial { get; set; }
        public string DataFinal { get; set; }
        /// <summary>
        /// An int with no enum behind it. Its meaning is set outside this class.
        /// </summary>
        public int TipoMovimento { get; set; }
        public string ContaContabil { get; set; }
        public string NumeroMovimento { get; set; }
        public string TipoConta { get; set; }
        public bool ExibirSaldoAnterior { get; set; }
        public bool BalanceteAnalitico { get; set; }
    }
}
