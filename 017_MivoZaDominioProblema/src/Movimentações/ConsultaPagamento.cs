/*
 * Filter parameters for a pagamento query, with no validation or defaults. It matches
 * ConsultaBoletos except that CodigoBeneficiario replaces CodigoCliente and there is no
 * CodigoConveniado.
 */
using System;

namespace MivoZa.DominioProblema.Movimentações
{
    public class ConsultaPagamento
    {
        public DateTime DataInicial { get; set; }
        public DateTime DataFinal { get; set; }
        public string NumeroDocumento { get; set; }
        public long NumeroNF { get; set; }
        public string TipoData { get; set; }
        public string FiltroRemessa { get; set; }
        public long CodigoBeneficiario { get; set; }
        public long CodigoPortador { get; set; }
        public long CodigoConfiguracao { get; set; }
        public string Ordenacao { get; set; }
    }
}
