/*
 * Data holder for one outgoing e-mail: sender, subject, body, priority, send date, the To, Cc and
 * Bcc recipient lists, and attachments. ProviderDeEmailSMTP reads these to build a MailMessage.
 * The constructor gives each collection an empty list and sets priority NORMAL, an empty subject
 * and a plain-text body, so callers can add to the lists right away.
 */
using System;
using System.Collections.Generic;

namespace JalteTia.Utilitarios.Email
{
    [Serializable]
    public class MensagemDeEmail
    {
        private IList<Anexo> _anexos;
        private string _assunto;
        private DateTime _dataDeEnvio;
        private EnderecoDeEmail _from;
        private Mensagem _menssagem;
        private PrioridadeDoEmail _prioridadeDoEmail;

        private IList<EnderecoDeEmailAbstrato> _to;
        private IList<EnderecoDeEmailAbstrato> _cc;
        private IList<EnderecoDeEmailAbstrato> _cco;

        public MensagemDeEmail()
        {
            To = new List<EnderecoDeEmailAbstrato>();
            Cc = new List<EnderecoDeEmailAbstrato>();
            CCo = new List<EnderecoDeEmailAbstrato>();
            Anexo = new List<Anexo>();
            PrioridadeDoEmail = PrioridadeDoEmail.NORMAL;
            // new DateTime() is DateTime.MinValue; nothing in this class sets a real date.
            DataDeEnvio = new DateTime();
            Assunto = string.Empty;
            Mensagem = new Mensagem();
            // VAZIO is null, so a new message has no sender until From is assigned.
            From = EnderecoDeEmail.VAZIO;
        }

        public EnderecoDeEmail From
        {
            get { return _from; }
            set { _from = value; }
        }

        public DateTime DataDeEnvio
        {
            get { return _dataDeEnvio; }
            set { _dataDeEnvio = value; }
        }

        public PrioridadeDoEmail PrioridadeDoEmail
        {
            get { return _prioridadeDoEmail; }
            set { _prioridadeDoEmail = value; }
        }

        public string Assunto
        {
            get { return _assunto; }
            set { _assunto = value; }
        }

        public Mensagem Mensagem
        {
            get { return _menssagem; }
            set { _menssagem = value; }
        }

        /// <summary>
        /// The list setters store the given reference without copying, so the caller and this
        /// message share the same list.
        /// </summary>
        public IList<EnderecoDeEmailAbstrato> To
        {
            get { return _to; }
            set { _to = value; }
        }

        public IList<EnderecoDeEmailAbstrato> Cc
        {
            get { return _cc; }
            set { _cc = value; }
        }

        public IList<EnderecoDeEmailAbstrato> CCo
        {
            get { return _cco; }
            set { _cco = value; }
        }

        public IList<Anexo> Anexo
        {
            get { return _anexos; }
            set { _anexos = value; }
        }
    }
}
