/*
 * Implements IUtilitarioBoletoInterop by parsing string identifiers to long and delegating to
 * ProcessosBoleto and ProcessosEmail, returning their results as text. The instance keeps one
 * message list. AdicionarMensagem appends to it, and GerarBoletosDeServico passes the whole
 * accumulated list, so messages must be added beforehand. Nothing here clears the list, so
 * messages carry into later calls on the same instance.
 */
using System.Collections.Generic;
using BoletoConector;
using GalraRex.Controle.Controladores.Interopabilidade.interfaces;
using MivoZa.DominioProblema.Entidades;
using MivoZa.Controle.Processos;
using JalteTia.Utilitarios;

namespace MivoZa.Controle.Utilitarios
{
    public class UtilitarioBoletoInterop : IUtilitarioBoletoInterop
    {
        private List<MensagemBoleto> mensagensBoletos;

        public UtilitarioBoletoInterop()
        {
            this.mensagensBoletos = new List<MensagemBoleto>();
        }

        public string GerarBoletosDaVenda(string sequenciaVenda, string codigoConfiguracao, bool enviarEmail)
        {
            // long.Parse throws FormatException for text such as "12a", and OverflowException
            // beyond the long range.
            return ProcessosBoleto.GerarBoletosDaVenda(long.Parse(sequenciaVenda), long.Parse(codigoConfiguracao), enviarEmail).ToString();
        }

        public string GerarBoletosDeServico(string numeroNF, string codigoConfiguracao)
        {
            // Passes the same list instance that AdicionarMensagem fills.
            return ProcessosBoleto.GerarBoletosDeServico(long.Parse(numeroNF), long.Parse(codigoConfiguracao), mensagensBoletos).ToString();
        }

        public string ReimprimirBoletosDeServico(string numeroNF)
        {
            return ProcessosBoleto.ReimprimirBoletosDeServico(long.Parse(numeroNF)).ToString();
        }

        public string EnviarEmailServico(IEmailNfseInterop emailInterop)
        {
            // Only the note number is parsed. Recipients, message and subject go through
            // unchanged.
            return ProcessosEmail.EnviarEmailServico(long.Parse(emailInterop.NumeroNota), emailInterop.EmailsDestinatarios,
                                                   emailInterop.Mensagem, emailInterop.Assunto);
        }

        public void AdicionarMensagem(string mensagem)
        {
            // Only the message text is set; other MensagemBoleto fields keep their defaults.
            MensagemBoleto mensagemBoleto = new MensagemBoleto();
            mensagemBoleto.Mensagem = mensagem;

            this.mensagensBoletos.Add(mensagemBoleto);
        }
    }
}
