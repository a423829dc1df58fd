/*
 * Screen for the monthly CIAP appropriation of an Empresa over a date range. It holds the sales
 * totals, the appropriation index and the total as doubles, and shows the movements in a grid.
 */
using System;
using System.Collections.Generic;
using JalteTia.Apresentacao.Interfaces;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;

namespace GalraRex.Controle.Interfaces.CIH.BemImobilizado
{
    public interface ITelaApropriacaoMensalBensCIAP : ITela
    {
        #region PROPRIEDADES

        DradaRix.PrototipoCriador.Interfaces.DominioProblema.IEmpresa Empresa { get; set; }

        DateTime DataInicio { get; set; }

        DateTime DataFinal { get; set; }

        double TotalVendasTributadasExportacao { get; set; }

        double TotalVendas { get; set; }

        double IndiceApropriacao { get; set; }

        double TotalApropriacao { get; set; }

        #endregion PROPRIEDADES

        void PreenchaGrid(IList<IMovimentacaoBemImobilizado> movimentacoes);

        /// <summary>
        /// Takes text rather than a double, so the caller formats the index for display; the same
        /// holds for MostreTotalApropriacao.
        /// </summary>
        void MostreIndiceApropriacao(string indiceApropriacao);

        void MostreTotalApropriacao(string totalApropriacao);

        void LimpeCampos();
    }
}
