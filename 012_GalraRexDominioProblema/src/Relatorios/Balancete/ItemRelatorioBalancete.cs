namespace GalraRex.DominioProblema.Relatorios.Balancete {
    /// <summary>
    /// Classe responsável pelos dados de um conta no Balancete Financeiro.
    /// </summary>
    public class ItemRelatorioBalancete {
        public string ContaContabil { get; set; }
        public string Descricao { get; set; }
        /// <summary>
        /// SaldoInicial and Saldo are strings, while Creditos and Debitos are doubles.
        /// </summary>
        public string SaldoInicial { get; set; }
        public double Creditos { get; set; }
        public double Debitos { get; set; }
        public string Saldo { get; set; }
        public bool Analitico { get; set; }
    }
}
