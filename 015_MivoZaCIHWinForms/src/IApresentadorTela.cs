/*
 * Declares a contract of thirteen parameterless operations: eleven return nothing, and the two
 * consultation members return a string to their caller.
 */
namespace MivoZa.CIH_WinForms
{
    public interface IApresentadorTela
    {
        void MostrarCadBanco();

        void MostrarCadBeneficiario();

        void MostrarCadConfiguracaoBoleto();

        void MostrarCadContaCorrente();

        void MostrarGeracaoBoletos();

        void MostrarGeracaoRemessa();

        void MostrarBaixaRetorno();

        void MostrarReimpressaoBoletos();

        /// <summary>
        /// What the returned string holds is set by each implementation, not by this interface.
        /// </summary>
        string MostrarConsultaCadConfiguracaoBoleto();

        string MostrarConsultaContaCorrente();

        void MostrarRelatorioRemessa();

        void MostrarCadNotificacaoCobranca();

        void MostrarGeradorBoletosOnline();
    }
}
