/*
 * Opens the application's WinForms screens as modal dialogs: each method creates a new form and
 * calls ShowDialog, which blocks the caller until that form closes. The cadastro forms are all
 * built with ETipoChamadaCadastro.CADASTRO as their call type.
 */
using ForcaDeVendas.CIH_WinForms.Cadastros;
using GalraRex.DominioProblema.Views;
using JalteTia;

namespace ForcaDeVendas.CIH_WinForms
{
    public class ApresentadorTela : IApresentadorTela
    {
        public void MostrarTelaConfiguracao()
        {
            // The configuration form is the only one built without a call type.
            new FormConfiguracao().ShowDialog();
        }

        public void MostrarTelaCadAparelho()
        {
            new FormCadAparelho(ETipoChamadaCadastro.CADASTRO).ShowDialog();
        }
        public void MostrarTelaCadEquipe()
        {
            new FormCadEquipe(ETipoChamadaCadastro.CADASTRO).ShowDialog();
        }
        public void MostrarTelaCadMotivoNaoVenda()
        {
            new FormCadMotivoNaoVenda(ETipoChamadaCadastro.CADASTRO).ShowDialog();
        }
        public void MostrarTelaAgenda()
        {
            new FormAgendaVisita(ETipoChamadaCadastro.CADASTRO).ShowDialog();
        }

        public void MostrarTelaDefinicaoVendedor()
        {
            new FormDefinicaoVendedor(ETipoChamadaCadastro.CADASTRO).ShowDialog();
        }
    }
}
