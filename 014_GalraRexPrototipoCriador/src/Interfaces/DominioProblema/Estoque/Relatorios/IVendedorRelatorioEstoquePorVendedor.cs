/*
 * Root node of the seller-stock report. The IFuncionario and its brand list are settable, while
 * NomeVendedor and the totals expose only getters, leaving their values to the implementation.
 */
using System;
using System.Collections.Generic;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque.Relatorios {
    /// <summary>
    /// Define as operações comuns utilizadas em um VendedorRelatorioEstoquePorVendedor
    /// </summary>
    public interface IVendedorRelatorioEstoquePorVendedor
    { 
        #region Propriedades

        IFuncionario Vendedor { get; set; }

        String NomeVendedor { get;}

        List<IMarcaRelatorioEstoquePorVendedor> Marcas { get; set; }

        Decimal TotalPares { get;}

        Decimal Total { get;}

        #endregion

    }
}
