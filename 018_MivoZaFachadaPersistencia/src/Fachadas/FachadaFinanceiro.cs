using System;
using JalteTia.DominioProblema;
using System.Collections.Generic;
using MivoZa.DominioProblema.Entidades;
using GalraRex.DominioProblema.Financeiro;
using MivoZa.DominioProblema.Movimentações;
using MivoZa.FachadaPersistencia.Mapeadores.Movimentações;

namespace MivoZa.FachadaPersistencia.Fachadas
{

    /// <summary>
    /// Passes calls straight through to one MapeadorFinanceiro, which covers settlements,
    /// discounts, the cash desk and titles due for notification.
    /// </summary>
    public class FachadaFinanceiro
    {
        private MapeadorFinanceiro Mapeador;

        public FachadaFinanceiro()
        {
            Mapeador = new MapeadorFinanceiro();
        }

        /// <summary>
        /// Transaction methods apply to this instance's mapper, so settlement, cash-desk movement
        /// and accounting entries stay atomic only when they go through the same facade.
        /// </summary>
        public void IniciarTransacao()
        {
            Mapeador.IniciarTransacao();
        }

        public void AceitarTranscao()
        {
            Mapeador.AceitarTranscao();
        }

        public void RejeitarTransacao()
        {
            Mapeador.RejeitarTransacao();
        }

        #region Baixa Título

        public Retorno BaixarTitulo(TituloFinanceiro titulo)
        {
           return Mapeador.BaixarTitulo(titulo);
        }

        /// <summary>
        /// Registra a baixa do título não encontrado/expirado.
        /// </summary>
        /// <returns>Retorna se a inserção foi com sucesso ou não. Se falhou, retornar a msg de erro.</returns>
        public Retorno BaixarTituloNaoEncontrado(TituloFinanceiro titulo)
        {
            return Mapeador.BaixarTituloNaoEncontrado(titulo);
        }
        #endregion

        #region Desconto Título
        /// <summary>
        /// Desconta um titulo de acordo com o documento, o portador e seu nome
        /// </summary>
        /// <param name="numeroDocumento">Número do documento do título que sofreu desconto</param>
        /// <param name="codigoPortador">código do portador recebedor</param>
        /// <param name="nomePortador">nome do portador recebedor</param>
        /// <returns>retorno do desconto do título</returns>
        public Retorno DescontarTitulo(long numeroDocumento, long codigoPortador, string nomePortador)
        {
            return Mapeador.DescontarTitulo(numeroDocumento, codigoPortador, nomePortador);
        }
        #endregion

        #region Caixa

        public bool VerificarCaixaDiarioAberto(long caixa, long empresa, DateTime data, long usuario)
        {
            return Mapeador.VerificarCaixaDiarioAberto(caixa, empresa, data, usuario);
        }

        /// <summary>
        /// Any type other than Diario uses the general cash-desk sequence.
        /// </summary>
        public long ObterProximoIdentificadorMovimentoCaixa(ETipoCaixa tipoCaixa)
        {
            return tipoCaixa == ETipoCaixa.Diario ? Mapeador.ObterProximoIdentificadorMovimentoDiario() : Mapeador.ObterProximoIdentificadorMovimentoGeral();
        }

        public Retorno CriarMovimentoCaixa(MovimentoCaixa movimento)
        {
            // The movement's TipoCaixa picks the table; a daily movement should use an identifier
            // taken from the daily sequence above.
            return movimento.TipoCaixa == ETipoCaixa.Diario ? Mapeador.CriarMovimentoCaixaDiario(movimento) : Mapeador.CriarMovimentoCaixaGeral(movimento);
        }

        /// <summary>
        /// Método que retorna o TipoDocumento de Boleto
        /// </summary>
        public TipoDocumento ObterTipoDocumentoBoleto()
        {
            return Mapeador.ObterTipoDocumentoBoleto();
        }

        /// <summary>
        /// Insere a movimentação contábil da baixa/desconto no modulo contas a receber
        /// </summary>
        /// <param name="movimentacoesCaixa">Lista dos códigos da movimentação do caixa</param>
        /// <param name="titulo">Objeto do titulo que sofreu baixa ou desconto</param>
        /// <param name="baixa">objeto de baixa/desconto do título</param>
        /// <returns>Retorna se a inserção foi com sucesso ou não. Se falhou, retornar a msg de erro.</returns>
        public Retorno InserirMovimentacaoContabil(BaixaDescontoTitulos baixa, TituloFinanceiro titulo, List<long> movimentacoesCaixa)
        {
            return Mapeador.InserirMovimentacaoContabil(baixa, titulo, movimentacoesCaixa);
        }

        #endregion

        /// <summary>
        /// Selects titles for one rule item; the slip-based equivalent is in
        /// FachadaBoletos.ObterBoletosGeradosParaEnvioNotificacao.
        /// </summary>
        public List<TituloFinanceiro> ObtenhaTitulosParaEnvioNotificacao(NotificacaoCobranca configuracaoNotificacao, NotificacaoCobrancaItem itemNotificacaoCobranca)
        {
            return Mapeador.ObtenhaTitulosParaEnvioNotificacao(configuracaoNotificacao, itemNotificacaoCobranca);
        }

    }
}
