/*
 * Holds one purchased-goods line: invoice number, acquisition date, product, CFOP, unit, quantity,
 * discount percentage, unit and total values, and the ICMS and ICMS substitution rates, bases and
 * values, linked to a fixed-asset record.
 */
using GalraRex.DominioProblema.Cadastros.BensImobilizados;
using System;

namespace GalraRex.DominioProblema.Movimentacao
{
    public class ItemCompraMercadoria
    {
        public long Codigo { get; set; }
        public long NumeroNota { get; set; }
        public DateTime DataAquisicao { get; set; }
        public string CodigoProduto { get; set; }
        public string DescricaoProduto { get; set; }
        public long Cfop { get; set; }
        public Bemimobilizado BemImobilizado { get; set; }
        public string Unidade { get; set; }
        public Double Quantidade { get; set; }
        public Double PercDesconto { get; set; }
        public Double ValorUnitario { get; set; }
        public Double ValorTotal { get; set; }
        public Double PercIcms { get; set; }
        public Double BcIcms { get; set; }
        public Double ValorIcms { get; set; }
        public Double PercIcmsSub { get; set; }
        public Double BcIcmsSub { get; set; }
        public Double ValorIcmsSub { get; set; }

        /// <summary>
        /// Creates the Bemimobilizado here, so BemImobilizado is non-null on a new item. All
        /// numeric fields start at zero.
        /// </summary>
        public ItemCompraMercadoria()
        {
            this.BemImobilizado = new Bemimobilizado();
        }
    }
}
