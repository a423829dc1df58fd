/*
 * Routes create, edit and delete requests for six registry entities (banks, beneficiaries, boleto
 * settings, current accounts, boleto messages and billing notices) to a matching mapper. Every
 * method builds a new mapper for the single call and hands back that mapper's Retorno as is, so
 * the class keeps no state and imposes no call order.
 */
using System;
using JalteTia.DominioProblema;
using MivoZa.FachadaPersistencia.Mapeadores.Cadastros;
using MivoZa.DominioProblema.Entidades;

namespace GalraRex.FachadaPersistencia.Fachadas
{
    /// <summary>
    /// With no fields, any instance, or a new one per request, behaves the same, and nothing is
    /// cached between calls.
    /// </summary>
    public class FachadaCadastros
    {
        #region Banco

        /// <summary>
        /// The object goes to the mapper untouched: this layer does no null check or validation,
        /// and any exception from the mapper reaches the caller.
        /// </summary>
        public Retorno CriarBanco(Banco objeto)
        {
            return new MapeadorBanco().Criar(objeto);
        }

        public Retorno EditarBanco(Banco objeto)
        {
            return new MapeadorBanco().Editar(objeto);
        }

        /// <summary>
        /// Deletion needs only the Int64 code, not a loaded entity; what an unknown code yields is
        /// left to the mapper's Retorno.
        /// </summary>
        public Retorno DestruirBanco(Int64 codigo)
        {
            return new MapeadorBanco().Destruir(codigo);
        }

        #endregion

        #region Beneficiario

        public Retorno CriarBeneficiario(Beneficiario objeto)
        {
            return new MapeadorBeneficiario().Criar(objeto);
        }

        public Retorno EditarBeneficiario(Beneficiario objeto)
        {
            return new MapeadorBeneficiario().Editar(objeto);
        }

        public Retorno DestruirBeneficiario(Int64 codigo)
        {
            return new MapeadorBeneficiario().Destruir(codigo);
        }

        #endregion

        #region ConfiguracaoBoleto

        /// <summary>
        /// Same pattern as the Banco region, with MapeadorConfiguracaoBoleto taking the call.
        /// </summary>
        public Retorno CriarConfiguracaoBoleto(ConfiguracaoBoleto objeto)
        {
            return new MapeadorConfiguracaoBoleto().Criar(objeto);
        }

        public Retorno EditarConfiguracaoBoleto(ConfiguracaoBoleto objeto)
        {
            return new MapeadorConfiguracaoBoleto().Editar(objeto);
        }

        public Retorno DestruirConfiguracaoBoleto(Int64 codigo)
        {
            return new MapeadorConfiguracaoBoleto().Destruir(codigo);
        }

        #endregion

        #region ContaCorrente

        public Retorno CriarContaCorrente(ContaCorrente objeto)
        {
            return new MapeadorContaCorrente().Criar(objeto);
        }

        public Retorno EditarContaCorrente(ContaCorrente objeto)
        {
            return new MapeadorContaCorrente().Editar(objeto);
        }

        public Retorno DestruirContaCorrente(Int64 codigo)
        {
            return new MapeadorContaCorrente().Destruir(codigo);
        }

        #endregion

        #region MensagemBoleto

        public Retorno CriarMensagemBoleto(MensagemBoleto objeto)
        {
            return new MapeadorMensagemBoleto().Criar(objeto);
        }

        public Retorno EditarMensagemBoleto(MensagemBoleto objeto)
        {
            return new MapeadorMensagemBoleto().Editar(objeto);
        }

        public Retorno DestruirMensagemBoleto(Int64 codigo)
        {
            return new MapeadorMensagemBoleto().Destruir(codigo);
        }

        #endregion

        #region NotificacaoCobranca

        public Retorno CriarNotificacaoCobranca(NotificacaoCobranca objeto)
        {
            return new MapeadorNotificacaoCobranca().Criar(objeto);
        }

        public Retorno EditarNotificacaoCobranca(NotificacaoCobranca objeto)
        {
            return new MapeadorNotificacaoCobranca().Editar(objeto);
        }

        /// <summary>
        /// As in every region, the mapper made here is not kept once Destruir returns.
        /// </summary>
        public Retorno DestruirNotificacaoCobranca(Int64 codigo)
        {
            return new MapeadorNotificacaoCobranca().Destruir(codigo);
        }

        #endregion
    }
}
