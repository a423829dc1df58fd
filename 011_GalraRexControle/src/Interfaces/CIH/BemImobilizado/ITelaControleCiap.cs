/*
 * Data-entry screen for one CIAP movement of an IBemImobilizado. The two PreenchaCombo methods
 * load the lists for the movement type and the emitter indicator. The fiscal document, the ICMS
 * amounts and the installment and item data are read and written through typed properties.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;

namespace GalraRex.Controle.Interfaces.CIH.BemImobilizado
{
    public interface ITelaControleCiap : JalteTia.Apresentacao.Interfaces.ITela
    {
        void PreenchaComboTipoMovimentacao(IList<ETipoMovimentacaoBem> movimentacoesBens);

        void PreenchaComboIndicadorEmitenteFiscal(IList<EIndicadorEmitenteFiscal> indicadoresEmitente);

        #region PROPRIEDADES

        IBemImobilizado BemImobilizado { get; set; }

        ETipoMovimentacaoBem ETipoMovimentacaoBem { get; set; }

        DateTime DataMovimentacao { get; set; }

        EIndicadorEmitenteFiscal EIndicadorEmitenteFiscal { get; set; }

        IFornecedor Fornecedor { get; set; }

        /// <summary>
        /// Model, series and number are long integers, while ChaveDocumentoFiscal is a string.
        /// </summary>
        long ModeloDocumentoFiscal { get; set; }

        long Serie { get; set; }

        long NumeroDocumentoFiscal { get; set; }

        string ChaveDocumentoFiscal { get; set; }

        DateTime DataEmissao { get; set; }

        /// <summary>
        /// The four ICMS parts and ValorPassivelApropriacao are doubles, so sums of them can carry
        /// binary rounding.
        /// </summary>
        double ICMSOperacaoPropria { get; set; }

        double ICMSSubstituicaoTributaria { get; set; }

        double ICMSFrete { get; set; }

        double ICMSDiferencialAliquota { get; set; }

        int NumeroParcela { get; set; }

        double ValorPassivelApropriacao { get; set; }

        long NumeroItem { get; set; }

        IProduto Produto { get; set; }

        DradaRix.PrototipoCriador.Interfaces.DominioProblema.IEmpresa Empresa { get; set; }

        #endregion PROPRIEDADES

        void LimparCampos();
    }
}
