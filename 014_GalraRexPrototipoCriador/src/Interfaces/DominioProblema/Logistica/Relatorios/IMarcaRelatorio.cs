/*
 * Holds a brand's block in a report, listing its product references. The quantity, box and value
 * totals have no setter, so callers can read them but cannot assign them.
 */
using System.Collections.Generic;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios
{
    public interface IMarcaRelatorio
    {
        long Codigo { get; set; }
        string NomeMarca { get; set; }
        string Fone { get; set; }
        string NomeVendedor { get; set; }
        List<IReferenciaRelatorio> Referencias { get; set; }
        decimal QuantidadeTotal { get; }
        decimal TotalCaixas { get; }
        decimal ValorTotal { get; }
    }
}
