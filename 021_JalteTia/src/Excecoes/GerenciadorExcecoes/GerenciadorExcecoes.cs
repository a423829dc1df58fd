/*
 * Singleton exception manager. IniciaPublicadores builds an unhandled-exception dialog with
 * restart turned off and attaches two handlers to it. The first shows a message box previewing the
 * exception's message and stack trace, and whether the app will restart or close. The second runs
 * on "Send".
 */
using JalteTia.Excecoes.GerenciadorExcecoes.Publicadores;

namespace JalteTia.Excecoes.GerenciadorExcecoes
{
    public class GerenciadorExcecoes : Interfaces.IGerenciadorExcecoes
    {

        /// <summary>
        /// Created eagerly when the class is first used; ObtenhaInstancia and the Instancia
        /// property both return this same object.
        /// </summary>
        private static GerenciadorExcecoes _instacia = new GerenciadorExcecoes();

        public static Interfaces.IGerenciadorExcecoes ObtenhaInstancia()
        {
            return _instacia;
        }
      
        public void IniciaPublicadores()
	    {

            DialogoExcecaoNaoTratada dialog = new DialogoExcecaoNaoTratada();
            dialog.RestartApp = false;


            // add event handler to show what are we sending
            dialog.OnShowErrorReport += new DialogoExcecaoNaoTratada.SendExceptionClickHandler(
                   (s, ar) => { System.Windows.Forms.MessageBox.Show("Manipular evento OnShowErrorReport para mostrar o que você está indo para enviar.\n" +
                       "por exemplo:\n" + ar.ExcecaoNaoTratada.Message + "\n" + ar.ExcecaoNaoTratada.StackTrace + "\n" +
                       (ar.ReiniciarAplicacao ? "Este App será reiniciado." : "Este App será encerrado!")); });

            // add event handler - what it will do on "Send" button click
            dialog.OnSendExceptionClick +=
                new DialogoExcecaoNaoTratada.SendExceptionClickHandler((s, ar) =>
                {
                    // The placeholder text with the exception details is shown only when the event
                    // args ask for the details to be sent.
                    if (ar.EnviaDetalhesExcecao)
                        System.Windows.Forms.MessageBox.Show(string.Format("Implementar sua parte de comunicação aqui (fazer HTTP POST, ou enviar e-mail, por exemplo).\n" +
                            " Exemplo:\n mensagem de erro: {0}\rrastreamento de pilha:\n{1}", ar.ExcecaoNaoTratada.Message, ar.ExcecaoNaoTratada.StackTrace));

                    // restart your app when needed
                    if (ar.ReiniciarAplicacao)
                    {
                        // Starts a new process of the same executable; nothing here closes the
                        // running instance.
                        System.Diagnostics.Process.Start(System.Windows.Forms.Application.ExecutablePath);
                    }
                });

	    }

        public Interfaces.IGerenciadorExcecoes Instancia
        {
            get { return ObtenhaInstancia(); }
        }
    }
}
