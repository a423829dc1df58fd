/*
 * Opens the program's cadastro, movimentação and report screens on request through the
 * IApresentadorTela contract, so callers can ask for a screen without building the form
 * themselves. Each method creates a new form and shows it modally with ShowDialog, which blocks
 * the calling code until the user closes that window. The cadastro forms are always opened with
 * ETipoChamadaCadastro.Novo. The two consulta methods are the only ones that return something:
 * they read the code the user picked from the form after the dialog closes and hand it back as a
 * string.
 */
using MivoZa.CIH_WinForms.Cadastros;
using GalraRex.CIH_WinForms.Cadastros;
using GalraRex.DominioProblema.Views;
using MivoZa.CIH_WinForms.Consultas;
using GalraRex.DominioProblema.Consultas;
using MivoZa.CIH_WinForms.Movimentações;

namespace MivoZa.CIH_WinForms
{
    public class ApresentadorTela : IApresentadorTela
    {
        /// <summary>
        /// Runs the bank cadastro as a modal dialog; setting the local to null only drops this
        /// reference and does not close or dispose the form.
        /// </summary>
        public void MostrarCadBanco()
        {
            FormCadBanco form = new FormCadBanco(ETipoChamadaCadastro.Novo);
            form.ShowDialog();
            form = null;
        }

        public void MostrarCadBeneficiario()
        {
            FormCadBeneficiario form = new FormCadBeneficiario(ETipoChamadaCadastro.Novo);
            form.ShowDialog();
            form = null;
        }

        public void MostrarCadConfiguracaoBoleto()
        {
            FormConfiguracaoBoleto form = new FormConfiguracaoBoleto(ETipoChamadaCadastro.Novo);
            form.ShowDialog();
            form = null;
        }

        public void MostrarCadContaCorrente()
        {
            FormCadContaCorrente form = new FormCadContaCorrente(ETipoChamadaCadastro.Novo);
            form.ShowDialog();
            form = null;
        }

        /// <summary>
        /// The movimentação screens take no constructor argument, unlike the cadastro screens
        /// above.
        /// </summary>
        public void MostrarGeracaoBoletos()
        {
            FormGeradorBoletos form = new FormGeradorBoletos();
            form.ShowDialog();
            form = null;
        }

        public void MostrarGeracaoRemessa()
        {
            FormGeradorRemessa form = new FormGeradorRemessa();
            form.ShowDialog();
            form = null;
        }

        public void MostrarBaixaRetorno()
        {
            FormBaixaRetorno form = new FormBaixaRetorno();
            form.ShowDialog();
            form = null;
        }

        public void MostrarReimpressaoBoletos()
        {
            FormReimpressaoBoletos form = new FormReimpressaoBoletos();
            form.ShowDialog();
            form = null;
        }

        /// <summary>
        /// CodigoSelecionado is copied before Dispose, so the result does not depend on the form
        /// after its resources are released; the long becomes text, e.g. 57 becomes "57".
        /// </summary>
        public string MostrarConsultaCadConfiguracaoBoleto()
        {

            FormConsultaCadastrosCobranca formConsultar = new FormConsultaCadastrosCobranca(ETipoCadastro.ConfiguracaoBoleto);
            formConsultar.ShowDialog();
            long codigoSelecionado = formConsultar.CodigoSelecionado;
            formConsultar.Dispose();

            return codigoSelecionado.ToString();
        }

        /// <summary>
        /// Same flow as the boleto configuration lookup, but the consulta form is opened for
        /// ETipoCadastro.ContaCorrente.
        /// </summary>
        public string MostrarConsultaContaCorrente()
        {

            FormConsultaCadastrosCobranca formConsultar = new FormConsultaCadastrosCobranca(ETipoCadastro.ContaCorrente);
            formConsultar.ShowDialog();
            long codigoSelecionado = formConsultar.CodigoSelecionado;
            formConsultar.Dispose();

            return codigoSelecionado.ToString();
        }

        public void MostrarRelatorioRemessa()
        {
            FormRelatorioRemessa form = new FormRelatorioRemessa();
            form.ShowDialog();
            form = null;
        }

        public void MostrarCadNotificacaoCobranca()
        {
            FormCadNotificacaoCobranca form = new FormCadNotificacaoCobranca(ETipoChamadaCadastro.Novo);
            form.ShowDialog();
            form = null;
        }

        public void MostrarGeradorBoletosOnline()
        {
            FormGeradorBoletosOnline form = new FormGeradorBoletosOnline();
            form.ShowDialog();
            form = null;
        }
    }
}
