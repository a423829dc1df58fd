/*
 * Carries financial title search filters: a date range and which date it applies to, document and
 * duplicate numbers, a flag for titles without a boleto, codes for client, supplier, document
 * type, conveniado and portador, plus title type and status.
 */
using GalraRex.DominioProblema.Financeiro;
using System;

namespace GalraRex.DominioProblema.Consultas
{
    public class ConsultaTituloFinanceiro
    {
        public DateTime DataInicial { get; set; }
        public DateTime DataFinal { get; set; }
        public int NumeroDocumento { get; set; }
        public string NumeroDuplicata { get; set; }
        public string TipoData { get; set; }
        public bool ApenasSemBoleto { get; set; }
        public long CodigoCliente { get; set; }
        public long CodigoFornecedor { get; set; }
        public long CodigoTipoDocumento { get; set; }
        public long CodigoConveniado { get; set; }
        public long CodigoPortador { get; set; }
        public ETipoTituloFinanceiro TipoTitulo { get; set; }
        public EStatusTituloFinanceiro StatusTitulo { get; set; }
    }
}
