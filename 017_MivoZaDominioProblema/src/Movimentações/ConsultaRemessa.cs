/*
 * Filter parameters for a remessa query: a date range, TipoData, FiltroRemessa and a configuration
 * code, none of them defaulted.
 */
using System;

namespace MivoZa.DominioProblema.Movimentações
{
    public class ConsultaRemessa
    {
        public DateTime DataInicial { get; set; }
        public DateTime DataFinal { get; set; }
        public string TipoData { get; set; }
        public string FiltroRemessa { get; set; }
        public long CodigoConfiguracao { get; set; }
    }
}
