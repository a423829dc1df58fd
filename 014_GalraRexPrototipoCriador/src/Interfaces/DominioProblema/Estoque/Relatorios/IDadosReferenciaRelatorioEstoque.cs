/*
 * The innermost report row, for one reference and colour. It holds a string-keyed dictionary of
 * quantities plus unit value, pairs, boxes and total, all of them plain settable values.
 */
using System.Collections.Generic;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque.Relatorios {
    public interface IDadosReferenciaRelatorioEstoque
    {
        #region Propriedades

        string Referencia { get; set; }

        Dictionary<string, decimal> Quantidades { get; set; }

        string Cor { get; set; }

        decimal ValorUnitario { get; set; }

        decimal Pares { get; set; }

        decimal Caixas { get; set; }

        decimal Total { get; set; }

        #endregion
    }
}
