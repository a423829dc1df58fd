/*
 * Read-side entry point for billing registry data (banks, beneficiaries, slip configurations,
 * current accounts, slip messages and collection notifications), plus one notification write. Each
 * method builds a fresh mapper and forwards a single call to it. The class therefore keeps no
 * state and its methods can be called in any order. Lookups by key return one entity, and methods
 * taking a ConsultaCadastros return a RetornoConsulta. The notification-specific methods hand
 * active-notification listing and title-notification insertion to MapeadorNotificacaoCobranca.
 */
using System.Collections.Generic;
using GalraRex.DominioProblema.Consultas;
using MivoZa.DominioProblema.Entidades;
using MivoZa.FachadaPersistencia.Mapeadores.Cadastros;
using JalteTia.DominioProblema;
using System.Data.SqlClient;

namespace MivoZa.FachadaPersistencia.Fachadas
{
    public class FachadaConsultaCadastrosCobranca
    {
        /// <summary>
        /// Overload taking a long key. An int argument binds to the overload below instead, so
        /// callers pick the lookup by the argument's type.
        /// </summary>
        public Banco ObterBanco(long codigo)
        {
            return new MapeadorBanco().ObterRegistro(codigo);
        }

        /// <summary>
        /// Chosen by C# overload resolution whenever the argument is an int. The value is passed on
        /// as the bank code rather than a long key.
        /// </summary>
        public Banco ObterBanco(int codigoBanco)
        {
            return new MapeadorBanco().ObterRegistro(codigoBanco);
        }

        public Beneficiario ObterBeneficiario(long codigo)
        {
            return new MapeadorBeneficiario().ObterRegistro(codigo);
        }

        /// <summary>
        /// String overload: looks the beneficiary up by its code text instead of the numeric key.
        /// </summary>
        public Beneficiario ObterBeneficiario(string codigoBeneficiario)
        {
            return new MapeadorBeneficiario().ObterRegistro(codigoBeneficiario);
        }

        public ConfiguracaoBoleto ObterConfiguracaoBoleto(long codigo)
        {
            return new MapeadorConfiguracaoBoleto().ObterRegistro(codigo);
        }

        public ContaCorrente ObterContaCorrente(long codigo)
        {
            return new MapeadorContaCorrente().ObterRegistro(codigo);
        }

        /// <summary>
        /// Finds the account by the agency and account pair rather than by key.
        /// </summary>
        public ContaCorrente ObterContaCorrente(string agencia, string conta)
        {
            return new MapeadorContaCorrente().ObterRegistro(agencia, conta);
        }

        public MensagemBoleto ObterMensagemBoleto(long codigo)
        {
            return new MapeadorMensagemBoleto().ObterRegistro(codigo);
        }
        public NotificacaoCobranca ObterNotificacaoCobranca(long codigo)
        {
            return new MapeadorNotificacaoCobranca().ObterRegistro(codigo);
        }
        
        public RetornoConsulta<Banco> ObterBancos(ConsultaCadastros consulta)
        {
            return new MapeadorBanco().ObterRegistros(consulta);
        }

        public RetornoConsulta<Beneficiario> ObterBeneficiarios(ConsultaCadastros consulta)
        {
            return new MapeadorBeneficiario().ObterRegistros(consulta);
        }

        public RetornoConsulta<ConfiguracaoBoleto> ObterConfiguracoesBoleto(ConsultaCadastros consulta)
        {
            return new MapeadorConfiguracaoBoleto().ObterRegistros(consulta);
        }

        public RetornoConsulta<ContaCorrente> ObterContasCorrente(ConsultaCadastros consulta)
        {
            return new MapeadorContaCorrente().ObterRegistros(consulta);
        }

        public RetornoConsulta<MensagemBoleto> ObterMensagensBoleto(ConsultaCadastros consulta)
        {
            return new MapeadorMensagemBoleto().ObterRegistros(consulta);
        }

        /// <summary>
        /// Shares its name with the single-record lookup above. The ConsultaCadastros parameter
        /// selects this filtered query.
        /// </summary>
        public RetornoConsulta<NotificacaoCobranca> ObterNotificacaoCobranca(ConsultaCadastros consulta)
        {
            return new MapeadorNotificacaoCobranca().ObterRegistros(consulta);
        }

        /// <summary>
        /// Método utilizado para obter as notificações de cobrança ativas, apartir de um determinado código de empresa
        /// </summary>
        /// <param name="codigoEmpresa">Determinado código de empresa para filtrar as notificações de cobrança ativas</param>
        /// <returns>Lista de notificações de cobrança</returns>
        public List<NotificacaoCobranca> ObtenhaNotificacoesCobrancaAtiva(long codigoEmpresa)
        {
            // The mapper filters by company and by the inactive flag. An empty list means the
            // company has no active notifications.
            return new MapeadorNotificacaoCobranca().ObtenhaNotificacoesCobrancaAtiva(codigoEmpresa);
        }

        /// <summary>
        /// Criar notificação de cobrança para o título a receber, caso tenha sido enviada a cobrança
        /// </summary>
        public Retorno CriarNotificacaoCobrancaTitulo(NotificacaoCobrancaTitulo objeto)
        {
            // Write path: the insert result, including any error message, comes back as the
            // Retorno.
            return new MapeadorNotificacaoCobranca().CriarNotificacaoCobrancaTitulo(objeto);
        }

    }
}
