/*
 * Shows Toast popups of info, alert or error type. The overloads without a title supply a default
 * one, and all go through MostrarToast, which creates and shows a new Toast each time.
 */
using JalteTia.Apresentacao.Win;

namespace JalteTia.Utilitarios
{
    public abstract class UtilitarioToaster
    {
        private static void MostrarToast(Toast.TipoToast tipo, string titulo, string mensagem)
        {
            var toast = new Toast(tipo, titulo, mensagem);
            toast.Show();
        }

        public static void MostrarInfo(string titulo, string mensagem)
        {
            MostrarToast(Toast.TipoToast.Info, titulo, mensagem);
        }

        public static void MostrarInfo(string mensagem)
        {
            MostrarInfo("Informação", mensagem);
        }

        public static void MostrarAlerta(string titulo, string mensagem)
        {
            MostrarToast(Toast.TipoToast.Alerta, titulo, mensagem);
        }

        public static void MostrarAlerta(string mensagem)
        {
            MostrarAlerta("Alerta", mensagem);
        }

        public static void MostrarErro(string titulo, string mensagem)
        {
            MostrarToast(Toast.TipoToast.Erro, titulo, mensagem);
        }

        public static void MostrarErro(string mensagem)
        {
            MostrarErro("Erro", mensagem);
        }
    }
}
