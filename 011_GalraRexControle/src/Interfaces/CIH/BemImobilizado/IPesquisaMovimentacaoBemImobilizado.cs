/*
 * Describes a screen that is given the EFitroPesquisaProduto options through PreenchaComboBox,
 * exposes the chosen option as a property and is shown with Apresente.
 */
using System.Collections.Generic;
using JalteTia.Apresentacao.Interfaces;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.Controle.Interfaces.CIH.BemImobilizado
{
    public interface IPesquisaMovimentacaoBemImobilizado : ITela
    {
        void PreenchaComboBox(IList<EFitroPesquisaProduto> fitroPesquisaProduto);

        #region PROPRIEDADES

        EFitroPesquisaProduto EFitroPesquisaProduto { get; set; }

        #endregion PROPRIEDADES

        void Apresente();
    }
}
