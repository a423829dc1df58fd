/*
 * Holds the default ledger account settings as plain auto-properties with no logic: two
 * plan-format strings, two control flags and thirty-two ContaContabil references for customers,
 * suppliers, sales, stock, interest, discounts, receivables, payables and similar postings. The
 * class has no constructor, so every account reference starts as null, and a caller has to assign
 * it before reading any of its members.
 */
namespace GalraRex.DominioProblema.Contabil {
    using Cadastros;

    /// <summary>
    /// Representa os dados do Cadastro de Contas Padrão
    /// </summary>
    public class ContasPadrao {
        /// <summary>
        /// Free text; nothing in the class checks it against any pattern or against the accounts
        /// below.
        /// </summary>
        public string FormatoPlanoContas { get; set; }

        /// <summary>
        /// Kept as a separate value; the class never copies FormatoPlanoContas into it or compares
        /// the two.
        /// </summary>
        public string FormatoPlanoContasAnterior { get; set; }

        /// <summary>
        /// A plain flag; setting it or ControlarContaFuncionario changes no account property here.
        /// </summary>
        public bool ControlarContaCliente { get; set; }

        public bool ControlarContaFuncionario { get; set; }

        /// <summary>
        /// Null until assigned, like every ContaContabil property in this class.
        /// </summary>
        public ContaContabil ContaInicialCliente { get; set; }

        public ContaContabil ContaInicialFornecedor { get; set; }

        public ContaContabil ContaInicialTransporte { get; set; }

        public ContaContabil ContaInicialFuncionario { get; set; }

        public ContaContabil ContaCancelamento { get; set; }

        public ContaContabil ContaFechamentoCaixaDiario { get; set; }

        public ContaContabil ContaVendaAVista { get; set; }

        public ContaContabil ContaVendaAPrazo { get; set; }

        public ContaContabil ContaCMV { get; set; }

        public ContaContabil ContaDevolucao { get; set; }

        public ContaContabil ContaDevolucaoCompras { get; set; }

        public ContaContabil ContaConsignacao { get; set; }

        public ContaContabil ContaOutrasSaidas { get; set; }

        public ContaContabil ContaOutrasEntradas { get; set; }

        public ContaContabil ContaFunRural { get; set; }

        public ContaContabil ContaEstoque { get; set; }

        public ContaContabil ContaCompras { get; set; }

        public ContaContabil ContaCaixaDiario { get; set; }

        public ContaContabil ContaServicoAVista { get; set; }

        public ContaContabil ContaServicoAPrazo { get; set; }

        public ContaContabil ContaCliente { get; set; }

        public ContaContabil ContaFornecedor { get; set; }

        public ContaContabil ContaFuncionario { get; set; }

        public ContaContabil ContaJurosRecebidos { get; set; }

        public ContaContabil ContaJurosPagos { get; set; }

        public ContaContabil ContaDescontoConcedido { get; set; }

        public ContaContabil ContaDescontoObtido { get; set; }

        public ContaContabil ContaEstoqueInicial { get; set; }

        public ContaContabil ContaEstoqueFinal { get; set; }

        public ContaContabil ContaTituloReceber { get; set; }

        public ContaContabil ContaTituloPagar { get; set; }

        public ContaContabil ContaConhecimentoFrete { get; set; }
    }
}
