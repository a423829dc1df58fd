using System;
using System.Collections.Generic;
using JalteTia.DominioProblema;
using MivoZa.DominioProblema.Movimentações;
using MivoZa.FachadaPersistencia.Mapeadores.Movimentações;
using MivoZa.FachadaPersistencia.Mapeadores.Movimentacoes;
using GalraRex.FachadaPersistencia.Mapeadores;
using MivoZa.DominioProblema.Entidades;
using MivoZa.FachadaPersistencia.Mapeadores.Cadastros;
using GalraRex.DominioProblema.Consultas;
using System.Data.SqlClient;

namespace MivoZa.FachadaPersistencia.Fachadas
{
    /// <summary>
    /// Passes calls straight through to one MapeadorBoletos; the transaction methods control the
    /// transaction that later calls on this same instance run in.
    /// </summary>
    public class FachadaBoletos
    {
        private MapeadorBoletos Mapeador;

        /// <summary>
        /// Each facade has its own mapper, so a transaction covers only calls made through the same
        /// instance.
        /// </summary>
        public FachadaBoletos()
        {
            Mapeador = new MapeadorBoletos();
        }

        /// <summary>
        /// Call before a series of writes, then finish with either AceitarTransacao or
        /// RejeitarTransacao.
        /// </summary>
        public void IniciarTransacao()
        {
            Mapeador.IniciarTransacao();
        }
        
        public void AceitarTransacao()
        {
            Mapeador.AceitarTransacao();
        }

        public void RejeitarTransacao()
        {
            Mapeador.RejeitarTransacao();
        }

        #region Boletos
        /// <summary>
        /// Método que Cria um novo Boleto
        /// </summary>
        /// <param name="objeto">Boleto a ser criado</param>
        /// <returns>Código de rentorno</returns>
        public Retorno CriarBoleto(Boleto objeto)
        {
            return Mapeador.Criar(objeto);
        }

        /// <summary>
        /// Método que Edita um Boleto
        /// </summary>
        /// <param name="objeto">Boleto a ser Editado</param>
        /// <returns>Código de rentorno</returns>
        public Retorno EditarBoleto(Boleto objeto)
        {
            return Mapeador.Editar(objeto);
        }
        
        /// <summary>
        /// Destroi um boleto pelo seu código
        /// </summary>
        /// <param name="codigo">codigo do boleto para a exclusão</param>
        /// <returns>retorno da exclusão do boleto</returns>
        public Retorno DestruirBoleto(long codigo)
        {
            return Mapeador.Destruir(codigo);
        }

        /// <summary>
        /// Obtem um boleto pelo código
        /// </summary>
        /// <param name="codigo">código do boleto</param>
        /// <returns>Objeto do tipo boleto</returns>
        public Boleto ObterBoleto(long codigo)
        {
            return Mapeador.ObterRegistro(codigo);
        }

        /// <summary>
        /// Obtem os boletos de acordo com a consulta passada
        /// </summary>
        /// <param name="consulta">parametros de consulta do boleto</param>
        /// <returns>retorno da consulta com objeto do tipo boleto</returns>
        public RetornoConsulta<Boleto> ObterRegistros (ConsultaBoletos consulta)
        {
            return Mapeador.ObterRegistros(consulta);
        }

        /// <summary>
        /// Obtem um boleto com codigo da configuracao e nosso numero
        /// </summary>
        /// <param name="codigoConfiguracao">Código da configuração de banco</param>
        /// <param name="numeroTitulo">Número do Título do Contas a Receber</param>
        /// <param name="nossoNumero">nosso número do boleto</param>
        /// <returns>Boleto pesquisado com codigo da configuracao e nosso numero</returns>
        public Boleto ObterBoleto(long codigoConfiguracao, long numeroTitulo, string nossoNumero)
        {
            return Mapeador.ObterBoleto(codigoConfiguracao, numeroTitulo, nossoNumero);
        }

        /// <summary>
        /// Atualiza a sequencia remessa da configuracao banco
        /// </summary>
        /// <param name="codigoConfiguracao">Código da configuração do banco</param>
        /// <param name="sequenciaRemessa">número do próximo arquivo de remessa</param>
        /// <returns>Retorno para indicar se incrementou ou não a sequencia remessa</returns>
        public Retorno AtualizarSequenciaRemessa(long codigoConfiguracao, long sequenciaRemessa)
        {
            // The value passed is stored as the next remittance sequence number; this method does
            // not increment it.
            return Mapeador.AtualizarSequenciaRemessa(codigoConfiguracao, sequenciaRemessa);
        }
        #endregion

        #region Remessa-Boleto
        /// <summary>
        /// Cria um registro de remessa-boleto
        /// </summary>
        public Retorno CriarRegistroRemessa(Remessa remessa)
        {
            return Mapeador.CriarRegistroRemessa(remessa);
        }
      
        /// <summary>
        /// Obtem as remessas de acordo com a consulta passada
        /// </summary>
        public RetornoConsulta<Remessa> ObterRemessas(ConsultaRemessa consulta)
        {
            return Mapeador.ObterRemessas(consulta);
        }

        /// <summary>
        /// Método que retorna a quantidade de remessas de um determinado dia
        /// </summary>
        public Retorno ObterQuandidadeRemessasDia(DateTime data)
        {
            return Mapeador.ObterQuandidadeRemessasDia(data);
        }

        /// <summary>
        /// Obtem os boletos de acordo com o código da remessa
        /// </summary>
        public RetornoConsulta<Boleto> ObterBoletosRemessa(long remessa)
        {
            return Mapeador.ObterBoletosRemessa(remessa);
        }
        #endregion

        #region Título Impressão Boleto

        /// <summary>
        /// Atualiza a impressão de boleto nos títulos de acordo com o documento e nossoNumero passados
        /// </summary>
        /// <param name="numeroDocumento">número do documento para a impressão do boleto</param>
        /// <param name="nossoNumero">nosso número do título</param>
        public Retorno AtualizarImpressaoTitulo(long numeroDocumento, string nossoNumero)
        {
            return Mapeador.AtualizarImpressaoTitulo(numeroDocumento, nossoNumero);
        }
        #endregion

        #region NossoNumero

        /// <summary>
        /// Atualiza o próximo nosso número da configuração de banco
        /// </summary>
        /// <param name="codigoConfiguracao">Código da configuração do banco</param>
        /// <param name="proximoNossoNumero">próximo nosso número a ser atribuido no boleto</param>
        /// <returns>Retorno para indicar se atualizou ou não o proximo nosso número</returns>
        public Retorno AtualizarNossoNumero(long codigoConfiguracao, long proximoNossoNumero)
        {
            // Stores the value as given, so the caller must pass the number that comes after the
            // one just used.
            return Mapeador.AtualizarNossoNumero(codigoConfiguracao, proximoNossoNumero);
        }

        /// <summary>
        /// Verifica se o nosso número passado é valido de acordo com o código da configuração do banco
        /// </summary>
        /// <param name="nossoNumero">número a ser verificado</param>
        /// <param name="codigoConfiguracao">código da configuração do banco</param>
        /// <param name="codigoBanco">código do banco do layout</param>
        /// <returns>Retorno de verificação do número</returns>
        public Retorno VerificarNossoNumero(long nossoNumero, long codigoConfiguracao, long codigoBanco)
        {
            return Mapeador.VerificarNossoNumero(nossoNumero, codigoConfiguracao, codigoBanco);
        }
        #endregion

        public RetornoConsulta<Boleto> ObterBoletosGerados(ConsultaBoletos consulta)
        {
            return Mapeador.ObterBoletosGerados(consulta);
        }

        public List<Boleto> ObterBoletosGeradosParaEnvioNotificacao(NotificacaoCobranca configuracaoNotificacao, NotificacaoCobrancaItem itemNotificacaoCobranca)
        {
            return Mapeador.ObterBoletosGeradosParaEnvioNotificacao(configuracaoNotificacao, itemNotificacaoCobranca);
        }

        public RetornoConsulta<Boleto> ObterBoletosGeradosServico(long numeroNota)
        {
            return Mapeador.ObterBoletosGeradosServico(numeroNota);
        }

        public List<string> ObterBoletosServico(long numeroNota)
        {
            return Mapeador.ObterBoletosServico(numeroNota);
        }

        public List<string> ObterEmailsBoletoCliente(long codigoCliente)
        {
            return Mapeador.ObterEmailsBoletoCliente(codigoCliente);
        }

        public List<string> ObterEmailsCobrancaEBoletoCliente(long codigoCliente)
        {
            return Mapeador.ObterEmailsCobrancaEBoletoCliente(codigoCliente);
        }
    }
}
