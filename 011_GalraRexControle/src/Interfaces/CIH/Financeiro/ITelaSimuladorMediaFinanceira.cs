/*
 * Screen for simulating financial averages. It holds payment and due-date items as lists, the
 * fields of the item being edited, and the computed averages, interest and totals as strings. Two
 * radio flags choose the mode. It exposes a concrete SbGroupBox and SbSimpleButton, so callers
 * depend on those Win controls. Its methods toggle component, grid and print states, set the
 * screen status and refresh the data source.
 */
using System.Collections.Generic;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Win.Controles;
using JalteTia.Apresentacao.Win.Controles.Agrupadores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;

namespace GalraRex.Controle.Interfaces.CIH.Financeiro
{
    public interface ITelaSimuladorMediaFinanceira : ITela
    {
        /// <summary>
        /// Two pairs of lists share this item type: these two, and GridPagamentos and
        /// GridVencimentos further down.
        /// </summary>
        IList<IItemMediaFinanceira> ItensPagamento { get; set; }
        
        IList<IItemMediaFinanceira> ItensVencimento { get; set; }
        
        string NumeroItem { get; set; }
        
        string DescricaoItem { get; set; }
        
        string ValorItem { get; set; }
        
        string PrazoItem { get; set; }
        
        string DataVencimentoItem { get; set; }
        
        /// <summary>
        /// Averages and dates are strings, so the caller formats values before writing them and
        /// parses them after reading.
        /// </summary>
        string DataMediaVencimentos { get; set; }
        
        string DataMediaPagamentos { get; set; }
        
        string MediaDiasVencimento { get; set; }
        
        string MediaDiasPagamento { get; set; }
        
        string MediaValorVencimento { get; set; }
        
        string MediaValorPagamento { get; set; }
        
        /// <summary>
        /// The two radio flags are separate bools, and nothing in this contract keeps exactly one
        /// of them set.
        /// </summary>
        bool RadioBtnPagamentos { get; set; }
        
        bool RadioBtnVencimentos { get; set; }
        
        string IdentificadorSimulacao { get; set; }
        
        string DescricaoSimulacao { get; set; }
        
        string ValorJurosAoDia { get; set; }
        
        string TotalDiasSimulacao { get; set; }
        
        string ValorJurosSimulacao { get; set; }
        
        string ValorTotalSimulacao { get; set; }
        
        string DataSimulacao { get; set; }
        
        string JurosVisualizacao { get; set; }
        
        string JurosSimulacao { get; set; }
        
        IList<IItemMediaFinanceira> GridPagamentos { get; set; }
        
        IList<IItemMediaFinanceira> GridVencimentos { get; set; }

        SbGroupBox GroupBoxGridsMedia { get; set; }

        SbSimpleButton BtnSalvarItem { get; set; }

        void PesquisarSimulador();

        void AlteraEstadoComponentes(bool estado);

        void AlteraEstadoGrid(bool estado);

        void AlteraEstadoBtnImprimir(bool estado);

        void AlteraStatusTela(JalteTia.Enumeradores.Apresentacao.EnumeradorStatusTela status);

        void FocoJuros();

        void RefreshDataSource();
    }
}
