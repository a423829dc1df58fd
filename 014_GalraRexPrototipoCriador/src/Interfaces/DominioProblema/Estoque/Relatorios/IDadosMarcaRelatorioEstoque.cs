/*
 * Brand level of the report data, holding the brand's name and phone and its grade entries. Its
 * pair and value totals are settable and sit above the per-grade totals.
 */
using System.Collections.Generic;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque.Relatorios {
    public interface IDadosMarcaRelatorioEstoque
    {
         #region Propriedades

        string NomeMarca { get; set; }

        string FoneMarca { get; set; }

        List<IDadosGradeRelatorioEstoque> Grades { get; set; }

        decimal TotalPares { get; set; }

        decimal Total { get; set; }

        #endregion
    }
}
