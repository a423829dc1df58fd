/*
 * Describes one step of a collection notice: its type, a number of days, a before, after or
 * on-the-day condition, the date it counts from, and the e-mail title and body.
 */
using MivoZa.DominioProblema.Enumeradores;

namespace MivoZa.DominioProblema.Entidades
{
    public class NotificacaoCobrancaItem
    {
        public long Codigo { get; set; }
        public ETipoNotificacao TipoNotificacao { get; set; }
        public int QuantidadeDias { get; set; }
        public ECondicaoNotificacao CondicaoNotificacao { get; set; }
        public ETipoDataNotificacao TipoDataNotificacao { get; set; }
        public string TituloEmail { get; set; }
        public string CorpoEmail { get; set; }

        /// <summary>
        /// Returns a display label for Lembrete, Cobranca and ConfirmacaoPagamento. Email, SMS and
        /// NaoAutomatizado have no case and yield an empty string.
        /// </summary>
        public string TipoNotificacaoToString()
        {
            string result = "";

            switch (TipoNotificacao)
            {
                case ETipoNotificacao.Lembrete: result = "Lembrete"; break;
                case ETipoNotificacao.Cobranca: result = "Cobrança"; break;
                case ETipoNotificacao.ConfirmacaoPagamento: result = "Confirmação de pagamento"; break;
            }

            return result;
        }
    }
}
