/*
 * Holds one product reference in a report. It groups item lines with the manufacturer name and a
 * report grid; the grid name and the pair, box and total figures have only getters.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Relatorios;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios
{
    public interface IReferenciaRelatorio
    {
        string Codigo { get; set; }
        string NomeFabricante { get; set; }
        List<IItemReferenciaRelatorio> Itens { get; set; }
        string NomeGrade { get; }
        IGradeRelatorio Grade { get; set; }

        decimal Pares { get; }
        decimal Caixas { get; }
        decimal Total { get; }
    }
}
