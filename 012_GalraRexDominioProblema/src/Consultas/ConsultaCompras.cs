/*
 * Carries purchase search filters: a date range, a document number, which date the range applies
 * to as text, and supplier and billing form codes.
 */
using System;

namespace GalraRex.DominioProblema.Consultas
{
    public class ConsultaCompras
    {
        public DateTime DataInicial { get; set; }
        public DateTime DataFinal { get; set; }
        public int NumeroDocumento { get; set; }
        public string TipoData { get; set; }
        
        public long CodigoFornecedor { get; set; }
        public long CodigoFormaFaturamento { get; set; }
    }
}
