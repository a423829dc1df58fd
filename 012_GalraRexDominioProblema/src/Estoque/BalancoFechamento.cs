/*
 * Shapes the result of closing a count. Each BalancoFechamento covers one product with its cost,
 * earlier stock, difference, balance and movement, together with per-round counted quantities,
 * tracked lots and stock-address movements. The constructor starts all three lists empty.
 */
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Estoque
{
    /// <summary>
    /// Each entry pairs a round code with the quantity counted in that round.
    /// </summary>
    public class BalancoFechamentoContagem
    {
        public long Contagem { get; set; }
        public double QuantidadeContagem { get; set; }
    }
    public class BalancoFechamento
    {
        public string Codigo { get; set; }
        public string Descricao { get; set; }
        public string Unidade { get; set; }
        public string Marca { get; set; }
        public long Responsavel { get; set; }
        public double Custo { get; set; }
        public double DiferencaEstoque { get; set; }
        public double EstoqueAnterior { get; set; }
        public long Balanco { get; set; }
        public List<BalancoFechamentoContagem> Contagens { get; set; }
        public List<BalancoFechamentoRastreabilidade> Rastreabilidades { get; set; }
        /// <summary>
        /// The address entries are typed by an interface from another namespace, so any
        /// implementation of it can be stored.
        /// </summary>
        public List<SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema.IEnderecoEstoqueMovimentacao> Enderecos { get; set; }
        public double Saldo { get; set; }
        public int TipoBalanco { get; set; }
        public double Movimentacao { get; set; }
        public int StatusItem { get; set; }
        public BalancoFechamento()
        {
            Contagens = new List<BalancoFechamentoContagem>();
            Rastreabilidades = new List<BalancoFechamentoRastreabilidade>();
            Enderecos = new List<SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema.IEnderecoEstoqueMovimentacao>();
        }
    }
    /// <summary>
    /// Lot quantities here are decimal while the product quantities above are double, so combining
    /// them needs a conversion.
    /// </summary>
    public class BalancoFechamentoRastreabilidade
    {
        public long Codigo { get; set; }
        public string Identificador { get; set; }
        public decimal QuantidadeBalanco { get; set; }
        public decimal QuantidadeAtual { get; set; }
        public decimal QuantidadeAlterada { get; set; }
        public long CodigoEnderecoEstoque { get; set; }
    }
}
