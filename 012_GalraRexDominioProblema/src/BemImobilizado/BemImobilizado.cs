/*
 * Holds the data for splitting the ICMS of a purchased asset into instalments.
 * GeracaoParcelamentoICMS carries the inputs taken from a purchase item, and
 * ParcelaApropriacaoICMS describes one instalment tied to an asset use. Neither class holds any
 * logic.
 */
using GalraRex.PrototipoCriador.Interfaces.Metadados;
using GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades;
using System;

using GalraRex.DominioProblema;

namespace GalraRex.DominioProblema.BemImobilizado
{
    public class GeracaoParcelamentoICMS
    {
        public Movimentacao.ItemCompraMercadoria Item { get; set; }
        public DateTime DataAquisicao { get; set; }
        public Int64 CodigoUtilizacaoBem { get; set; }
        public int QtdParcelas { get; set; }
        public int ParcelaInicial { get; set; }
        public Double TotalIcms { get; set; }
        public Double ValorParcela { get; set; }
    }


    public class ParcelaApropriacaoICMS
    {
        public Int64 Codigo { get; set; }
        public Int64 NumeroNF { get; set; }
        public DateTime DataAquisicao { get; set; }
        public DateTime DataParcela { get; set; }
        public int QtdParcelas { get; set; }
        public int Parcela { get; set; }
        public string Status { get; set; }
        public Double IcmsTotal { get; set; }
        public Double ValorParcela { get; set; }
        public Int64 CodigoItem { get; set; }
        /// <summary>
        /// Starts as an empty UtilizacaoBem whose own constructor creates a CentroCusto, so on a
        /// new instance neither is null.
        /// </summary>
        public Cadastros.BensImobilizados.UtilizacaoBem UtilizacaoBem { get; set; } = new Cadastros.BensImobilizados.UtilizacaoBem();
    }
}
