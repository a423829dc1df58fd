/*
 * Retrieves a single NF-e for callers by passing the lookup keys to the generic movement query
 * facade.
 */
using System;

using GalraRex.DominioProblema.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Movimentacao;

namespace GalraRex.Controle.Controladores.Movimentacao
{
    public class ControladorNFe
    {
        #region Métodos

        /// <summary>
        /// All three arguments go to ObterNFe unchanged; no validation happens here.
        /// </summary>
        public NFe ObtenhaNFe(Int64 idNFe, string chaveAcesso, int tipoMovimento)
        {
            FachadaConsultaGenericaMovimentacao fachadaConsultaGenericaMovimentacao = new FachadaConsultaGenericaMovimentacao();

            return fachadaConsultaGenericaMovimentacao.ObterNFe(idNFe, chaveAcesso, tipoMovimento);
        }

        #endregion
    }
}
