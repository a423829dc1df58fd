/*
 * Brand node of the seller-stock report, wrapping an IFabricante. The name, the phone and both
 * totals are get-only, so only the fabricante and the grade list are set from outside.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque.Relatorios {
    /// <summary>
    /// Define as operações comuns utilizadas em um MarcaRelatorioEstoquePorVendedor
    /// </summary>
    public interface IMarcaRelatorioEstoquePorVendedor
    { 
        #region Propriedades

        IFabricante Marca { get; set; }

        string NomeMarca { get; }

        string FoneMarca { get; }

        List<IGradeRelatorioEstoquePorVendedor> Grades { get; set; }

        decimal TotalPares { get; }

        decimal Total { get; }

        #endregion
    }
}
