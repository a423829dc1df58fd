using System;

namespace ExportadorDeDados.DominioProblema.NeoGrid
{
    /// <summary>
    /// Filters of one NeoGrid export: the company, the period, the suppliers (a comma-separated
    /// list of codes) and the document types counted as bonus (also a comma-separated list).
    /// </summary>
    public class ParametrosConsulta
    {
        public long CodigoEmpresa { get; set; }
        public DateTime DataInicial { get; set; }
        public DateTime DataFinal { get; set; }
        public string Fornecedor { get; set; }
        public string Bonificacao { get; set; }
        /// <summary>
        /// True for NeoGrid industry (supplier's product code), false for distribution (EAN-13).
        /// </summary>
        public bool SegmentoIndustrial { get; set; }
    }
}
