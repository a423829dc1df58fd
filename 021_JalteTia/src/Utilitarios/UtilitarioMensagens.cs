/*
 * Shows modal MetroFramework message boxes owned by the given form, titled by kind, and returns
 * focus to that form after each one closes.
 */
using System.Windows.Forms;
using MetroFramework;
using JalteTia.Utilitarios.Logger;

namespace JalteTia.Utilitarios
{
    public abstract class UtilitarioMensagens
    {
        public static void MostrarMensagemInformativa(Form form, string mensagem)
        {
            MetroMessageBox.Show(form, mensagem, "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            form.Focus();
        }

        public static void MostrarMensagemAlerta(Form form, string mensagem)
        {
            MetroMessageBox.Show(form, mensagem, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            form.Focus();
        }

        public static void MostrarMensagemErro(Form form, string mensagem)
        {
            var log = new Log(mensagem, "UtilitarioMensagens", "MostrarMensagemErro", "");
            MetroMessageBox.Show(form, mensagem, "Ocorreu um erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // The error is logged through UtilitarioLogSimples only after the user dismisses the
            // dialog.
            UtilitarioLogSimples.CriarLog(log);
            form.Focus();
        }

        public static bool MostrarQuestionamento(Form form, string titulo, string mensagem)
        {
            var retorno = MetroMessageBox.Show(form, mensagem, titulo, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            form.Focus();
            // Only Yes counts as true; No or closing the box gives false.
            return retorno == DialogResult.Yes;
        }
    }
}
