/*
 * The top level of the report data: a seller, identified by name and code, owns the brand entries
 * and has its own settable pair and value totals.
 */
using System.Collections.Generic;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque.Relatorios {
    public interface IDadosVendedorRelatorioEstoque
    {
        #region Propriedades

        string NomeVendedor { get; set; }

        long CodigoVendedor { get; set; }

        List<IDadosMarcaRelatorioEstoque> Marcas { get; set; }

        decimal TotalPares { get; set; }

        decimal Total { get; set; }

        #endregion
    }
}
