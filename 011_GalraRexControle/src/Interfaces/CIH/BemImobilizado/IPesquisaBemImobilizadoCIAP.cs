/*
 * Screen for choosing IMovimentacaoBemImobilizado entries within a DataInicio–DataFinal window,
 * with Iniciais and ETipoMovimentacaoBem as further inputs. Results go in through PreenchaGrid,
 * and the user's picks come back from ObtenhaItensSelecionados.
 */
using System;
using System.Collections.Generic;
using JalteTia.Apresentacao.Interfaces;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;

namespace GalraRex.Controle.Interfaces.CIH.BemImobilizado
{
    public interface IPesquisaBemImobilizadoCIAP : ITela
    {
        #region PROPRIEDADES

        DateTime DataInicio { get; set; }

        DateTime DataFinal { get; set; }

        string Iniciais { get; set; }

        #endregion PROPRIEDADES

        void PreenchaGrid(IList<IMovimentacaoBemImobilizado> movimentacoes);

        /// <summary>
        /// Returns a list, so several rows can be picked at once, whereas the other search screens
        /// return a single selection.
        /// </summary>
        IList<IMovimentacaoBemImobilizado> ObtenhaItensSelecionados();

        #region PROPRIEDADES

        ETipoMovimentacaoBem ETipoMovimentacaoBem { get; set; }

        #endregion PROPRIEDADES

        void LimpeCampos();
    }
}
