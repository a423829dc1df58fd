/*
 * Search screen for IUtilizacaoBem records, with its controller in Controlador. It takes the
 * filter options and the results, and gives back the chosen filter, the typed text and the
 * selected row.
 */
using System.Collections.Generic;
using GalraRex.Controle.Interfaces.Controladores.BemImobilizado;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;

namespace GalraRex.Controle.Interfaces.CIH.BemImobilizado
{
    public interface IPesquisaUtilizacaoBem : JalteTia.Apresentacao.Interfaces.ITela
    {
        #region PROPRIEDADES

        /// <summary>
        /// Settable as well as readable, so a caller can preselect a row here besides reading the
        /// choice through ObtenhaObjetoSelecionado.
        /// </summary>
        IUtilizacaoBem UtilizacaoBemSelecionado { get; set; }

        #endregion PROPRIEDADES

        void PreenchaGrid(IList<IUtilizacaoBem> UtilizacoesBens);

        #region PROPRIEDADES

        IControladorPesquisaUtilizacaoBem Controlador { get; set; }

        #endregion PROPRIEDADES

        EFiltroPesquisaUtilizacaoBem ObtenhaFiltroFiltroPesquisaUtilizacaoBem();

        void PreenchaComboCriterio(IList<EFiltroPesquisaUtilizacaoBem> filtrosPesquisa);

        #region PROPRIEDADES

        string TextoInformado { get; set; }

        #endregion PROPRIEDADES

        IUtilizacaoBem ObtenhaObjetoSelecionado();
    }
}
