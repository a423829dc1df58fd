/*
 * Grade node of the seller-stock report, wrapping an IGrade. Unlike the settable Dados variant,
 * NomeGrade, TotalPares and Total have only getters, so the implementation supplies them rather
 * than callers. Its references are IItemReferenciaRelatorio entries.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Relatorios;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque.Relatorios {
    /// <summary>
    /// Define as operações comuns utilizadas em um GradeRelatorioEstoquePorVendedor
    /// </summary>
    public interface IGradeRelatorioEstoquePorVendedor
    { 
        #region Propriedades

        IGrade Grade { get; set; }

        String NomeGrade { get; }

        List<IItemReferenciaRelatorio> Referencias { get; set; }

        Decimal TotalPares { get;}

        Decimal Total { get;}

        #endregion
    }
}
