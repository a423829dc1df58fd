/*
 * Persistent payment condition for a company. It holds payment and quantity limits, a cost-price
 * flag, and two enumerated kinds: movement type and payment term type. Each kind is stored once as
 * an EnumeradorAbstrato item and exposed both as that item and as a short identifier. The short
 * getters fall back to a default when no item is set.
 */
using JalteTia.DominioProblema;
using ForcaDeVendas.DominioProblema.Enumeradores;
using JalteTia.Enumeradores;
using System;

namespace ForcaDeVendas.DominioProblema.Entidades
{
    [Serializable]
    public class CondicaoPagamento : ObjetoPersistente
    {
        public string Nome { get; set; }
        public short TipoMovimentacao
        {
            // When no movement type is set, IsNull is true and the getter reports the Varejo
            // identifier, so an unset type reads as Varejo. The setter stores the item found by
            // the given identifier.
            get { return EnumeradorAbstrato<ETipoMovimentacao>.IsNull(TipoMovimentacaoEnum) ? (short)ETipoMovimentacao.Varejo.Identificador : (short)TipoMovimentacaoEnum.Identificador; }
            set { TipoMovimentacaoEnum = EnumeradorAbstrato<ETipoMovimentacao>.ObtenhaItem(value); }
        }
        public short TipoPrazoPagamento {
            // Likewise, an unset term type reads as the Avista identifier.
            get { return EnumeradorAbstrato<ETipoPrazoPagamento>.IsNull(TipoPrazoPagamentoEnum) ? (short)ETipoPrazoPagamento.Avista.Identificador : (short)TipoPrazoPagamentoEnum.Identificador; }
            set { TipoPrazoPagamentoEnum = EnumeradorAbstrato<ETipoPrazoPagamento>.ObtenhaItem(value); }
        }
        public Empresa Empresa { get; set; }
        public decimal PagamentoMinimo { get; set; }
        public decimal PagamentoMaximo { get; set; }
        public decimal QuantidadeMinima { get; set; }
        public decimal QuantidadeMaxima { get; set; }
        public bool PrecoCusto { get; set; }
        public ETipoMovimentacao TipoMovimentacaoEnum { get { return _tipoMovimentacao; } set { _tipoMovimentacao = value; } }
        public ETipoPrazoPagamento TipoPrazoPagamentoEnum { get { return _tipoPrazoPagamento; } set { _tipoPrazoPagamento = value; } }

        private ETipoMovimentacao _tipoMovimentacao;
        private ETipoPrazoPagamento _tipoPrazoPagamento;

        public override string ToString()
        {
            // This uses Descricao, not Nome. Codigo 3 with Descricao "30 dias" gives "3 - 30
            // dias".
            return Codigo.ToString() + " - " + Descricao;            
        }

        public string Valor
        {
            // Valor is just the code as text, for example "3".
            get { return Codigo.ToString(); }
        }

        public string Descricao { get; set; }
    }
}
