/*
 * Records one notice for a title: the notice item, the receivable or paid title, its date, whether
 * it was sent and its message.
 */
using System;

namespace MivoZa.DominioProblema.Entidades
{
    public class NotificacaoCobrancaTitulo
    {
        public long Codigo { get; set; }
        public long CodigoNotificacaoItem { get; set; }
        public long CodigoTituloReceber { get; set; }
        public long CodigoTituloPago { get; set; }
        public DateTime DataNotificacao { get; set; }
        public bool Enviada { get; set; }
        public string Mensagem { get; set; }
    }
}
