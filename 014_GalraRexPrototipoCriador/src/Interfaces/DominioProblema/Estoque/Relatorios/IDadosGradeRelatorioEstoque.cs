/*
 * Report data for one grade: its references, the list of size labels, and pair and value totals.
 * Each of these is a plain setter, so the caller fills in the totals.
 */
using System.Collections.Generic;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque.Relatorios {
    public interface IDadosGradeRelatorioEstoque
    {
        #region Propriedades

        int Codigo { get; set; }

        string NomeGrade { get; set; }

        List<IDadosReferenciaRelatorioEstoque> Referencias { get; set; }

        List<string> Tamanhos { get; set; }

        decimal TotalPares { get; set; }

        decimal Total { get; set; }

        #endregion
    }
}
