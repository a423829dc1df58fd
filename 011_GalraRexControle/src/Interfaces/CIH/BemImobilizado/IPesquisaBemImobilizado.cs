/*
 * Search screen for IBemImobilizado items, linked to its controller through Controlador. It
 * reports the chosen filter and the typed text, takes results through PreenchaGrid and returns the
 * selected row. Unlike most screens here, it does not extend ITela.
 */
using System.Collections.Generic;
using GalraRex.Controle.Interfaces.Controladores.BemImobilizado;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;

namespace GalraRex.Controle.Interfaces.CIH.BemImobilizado
{
    public interface IPesquisaBemImobilizado
    {
        IBemImobilizado ObtenhaSelecionado();

        void PreenchaGrid(List<IBemImobilizado> clientes);

        #region PROPRIEDADES

        IControladorPesquisaBemImobilizado Controlador { get; set; }

        /// <summary>
        /// Write-only: the filter options are pushed in here, and the user's choice is read back
        /// through ObtenhaFiltroEnumeradorSelecionado.
        /// </summary>
        IList<EFitroPesquisaProduto> ColunasDisponiveis
        {
            set;
        }

        #endregion PROPRIEDADES

        EFitroPesquisaProduto ObtenhaFiltroEnumeradorSelecionado();

        string ObtenhaTextoInformado();

        void Apresentar();
    }
}
