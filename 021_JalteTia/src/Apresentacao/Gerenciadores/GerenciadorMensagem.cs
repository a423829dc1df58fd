/*
 * Singleton that shows dialogs with fixed titles and texts. Outside an HTTP request,
 * PubliqueMensagem builds a dialog, lets the message type visit it through the concrete visitor to
 * configure it, shows it modally and returns the user's result. When HttpContext.Current is
 * non-null, no dialog is shown and RESULTADO_CANCELADO is returned. The named helpers only supply
 * text and type, and the confirmation helper turns the result into a bool.
 */
using System.Web;
using JalteTia.Apresentacao.ControleDeMensagens;
using JalteTia.Apresentacao.Win;
using JalteTia.Enumeradores.Apresentacao;

namespace JalteTia.Apresentacao.Gerenciadores
{
    public class GerenciadorMensagem
    {
        #region Singleton

        /// <summary>
        /// Created eagerly when the type initializes; every caller shares this instance.
        /// </summary>
        private static readonly GerenciadorMensagem InstanciaSolitaria = new GerenciadorMensagem();

        public static GerenciadorMensagem Instancia
        {
            get { return InstanciaSolitaria; }
        }
        #endregion

        /// <summary>
        /// Replaced on every dialog shown, so all callers of the singleton share this field.
        /// </summary>
        private VisitanteConcretoMensagemApresentacao _visitante;

        /// <summary>
        /// Publica mensagem de sucesso inclusão.
        /// </summary>
        public void PubliqueMensagemSucessoInclusao()
        {
            PubliqueMensagem("SABRE", "Registro inserido com sucesso!", EnumeradorTipoMensagem.INFORMATIVA);
        }

        /// <summary>
        /// Publica mensagem de sucesso alteração.
        /// </summary>
        public void PubliqueMensagemSucessoAlteracao()
        {
            PubliqueMensagem("SABRE", "Registro alterado com sucesso!", EnumeradorTipoMensagem.INFORMATIVA);
        }

        /// <summary>
        /// Publica mensagem de sucesso exclusão.
        /// </summary>
        public void PubliqueMensagemSucessoExclusao()
        {
            PubliqueMensagem("SABRE", "O registro foi eliminado com sucesso.", EnumeradorTipoMensagem.INFORMATIVA);
        }

        /// <summary>
        /// Solicitar confirmação de exclusão.
        /// </summary>
        public bool PubliqueMensagemSolicitacaoConfirmacaoExclusao()
        {
            // True only for RESULTADO_SIM; any other answer, including the web case's
            // RESULTADO_CANCELADO, gives false.
            return PubliqueMensagem("SABRE", "Tem certeza que deseja eliminar o item selecionado?", EnumeradorTipoMensagem.INTERROGATIVA)
                .Equals(EnumeradorResultadoDialogo.RESULTADO_SIM);
        }

        /// <summary>
        /// Publica Mensagem de Ação não permitida.
        /// </summary>
        public void PubliqueMensagemAcaoNaoPermitida()
        {
            PubliqueMensagem("SABRE", "Esta operação não é permitida.", EnumeradorTipoMensagem.ADVERTENCIA);
        }

        /// <summary>
        /// Publica Mensagem de nenhum item selecionado.
        /// </summary>
        public void PubliqueMensagemNenhumItemSelecionado()
        {
            PubliqueMensagem("SABRE", "Não é possível realizar a ação: Nenhum item foi selecionado", EnumeradorTipoMensagem.INTERROGATIVA);
        }


        /// <summary>
        /// Publica mensagem.
        /// </summary>
        /// <param name="titulo">Titulo</param>
        /// <param name="mensagem">Mensagem</param>
        /// <param name="tipo">Tipo</param>
        /// <returns>Resultado Diálogo</returns>
        public EnumeradorResultadoDialogo PubliqueMensagem(string titulo, string mensagem, EnumeradorTipoMensagem tipo)
        {
            if (HttpContext.Current != null)
            {
            }
            else
            {
                var dialogo = new DialogoMensagemApresentacao(titulo, mensagem);
                _visitante = new VisitanteConcretoMensagemApresentacao(dialogo);
                // The type-specific settings are applied to the dialog before it is shown.
                tipo.AceiteVisita(_visitante);
                // Blocks until the user closes the dialog, so Resultado holds their choice.
                dialogo.ShowDialog();
                return dialogo.Resultado;
            }
            return
                EnumeradorResultadoDialogo.RESULTADO_CANCELADO;
        }
    }
}
