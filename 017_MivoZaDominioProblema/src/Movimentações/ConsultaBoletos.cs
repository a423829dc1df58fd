/*
 * Filter parameters for a boleto query, held as plain properties with no defaults: unset dates
 * stay DateTime.MinValue, unset codes stay 0, and unset strings such as Ordenacao stay null.
 */
using System;

namespace MivoZa.DominioProblema.Movimentações
{
    public class ConsultaBoletos
    {
        public DateTime DataInicial { get; set; }
        public DateTime DataFinal { get; set; }
        public string NumeroDocumento { get; set; }
        public long NumeroNF { get; set; }
        public string TipoData { get; set; }
        public string FiltroRemessa { get; set; }
        public long CodigoCliente { get; set; }
        public long CodigoPortador { get; set; }
        public long CodigoConfiguracao { get; set; }
        public long CodigoConveniado { get; set; }
        public string Ordenacao { get; set; }
    }
}
