/*
 * Opens the application's WinForms screens on request to implement IChamadorTelas: each method
 * creates a new form and shows it, most of them modally with ShowDialog, so the call blocks until
 * the user closes the window. TelaCentralNfse, TelaBalanco and TelaManutencaoKITProdutos are shown
 * modelessly with Show and return at once. The last two first check for an open instance and bring
 * it to the front rather than opening a second one. The two methods that return a value read a
 * property of the form after ShowDialog returns, so the value reflects what the user did in the
 * dialog.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GalraRex.DominioProblema.Financeiro.Extratos;

using BRIREVAN.Utilidades.Interfaces;

namespace GalraRex.CIH_WinForms
{
    public class ChamadorTelas : IChamadorTelas
    {
        public void IniciarTelaCentralNfse()
        {

            // Show does not wait, so this method returns while the form stays open; no reference
            // is kept here, so the form is reachable only through Application.OpenForms until the
            // user closes it.
            GalraRex.CIH_WinForms.Movimentacao.TelaCentralNfse novaTela = new GalraRex.CIH_WinForms.Movimentacao.TelaCentralNfse();
            novaTela.Show();
        }

        /// <summary>
        /// Chama a tela de lançamento automático em lote de notas de saida
        /// </summary>
        /// <returns>
        /// True - sucesso
        /// False - erro
        /// </returns>
        public bool IniciarTelaLancamentoAutomatico()
        {
            GalraRex.CIH_WinForms.Movimentacao.FormLancamentoAutomaticoLote novaTela =
                new Movimentacao.FormLancamentoAutomaticoLote();
            // ShowDialog blocks until the form closes, so EhSucesso is read only after the form
            // has finished and holds whatever state it was left in at closing.
            novaTela.ShowDialog();
            return novaTela.EhSucesso;
        }

        public void IniciarTelaColetorEstoque()
        {
            GalraRex.CIH_WinForms.Estoque.TelaColetorEstoque novaTela = new GalraRex.CIH_WinForms.Estoque.TelaColetorEstoque();
            novaTela.ShowDialog();
        }

        public void IniciarTelaCadastroMetasVendas()
        {
            // The FormCad forms are all built here with ETipoChamadaCadastro.Padrao and a null
            // second argument.
            GalraRex.CIH_WinForms.Cadastros.MetasVendas.FormCadMetaVendas novaTela =
                new Cadastros.MetasVendas.FormCadMetaVendas(Cadastros.ETipoChamadaCadastro.Padrao, null);
            novaTela.ShowDialog();
        }

        public void IniciarTelaCadastroBemImobilizado()
        {
            GalraRex.CIH_WinForms.Cadastros.BensImobilizados.FormCadBemImobilizado novaTela =
                new Cadastros.BensImobilizados.FormCadBemImobilizado(Cadastros.ETipoChamadaCadastro.Padrao, null);
            novaTela.ShowDialog();
        }

        public void IniciarTelaCadastroUtilizacaoBem()
        {
            GalraRex.CIH_WinForms.Cadastros.BensImobilizados.FormCadUtilizacaoBem novaTela =
                new Cadastros.BensImobilizados.FormCadUtilizacaoBem(Cadastros.ETipoChamadaCadastro.Padrao, null);
            novaTela.ShowDialog();
        }

        public void IniciarTelaParcelamentoApropriacaoICMS()
        {
            GalraRex.CIH_WinForms.BemImobilizado.FormParcelamentoApropriacaoICMS novaTela =
                new BemImobilizado.FormParcelamentoApropriacaoICMS();
            novaTela.ShowDialog();
        }

        public void IniciarTelaCadastroEstruturaDRE()
        {
            GalraRex.CIH_WinForms.Cadastros.EstruturasResultados.FormCadEstruturasResultados novaTela =
                new Cadastros.EstruturasResultados.FormCadEstruturasResultados(Cadastros.ETipoChamadaCadastro.Padrao, null);
            novaTela.ShowDialog();
        }

        public void IniciarTelaRelatorioDRE()
        {
            GalraRex.CIH_WinForms.Relatorios.DRE.FormRelatorioDRE novaTela =
                new Relatorios.DRE.FormRelatorioDRE();
            novaTela.ShowDialog();
        }

        public void IniciarTelaCadastroContasContabeis()
        {
            GalraRex.CIH_WinForms.Cadastros.ContasContabeis.FormCadContasContabeis novaTela =
                new Cadastros.ContasContabeis.FormCadContasContabeis(Cadastros.ETipoChamadaCadastro.Padrao, null);
            novaTela.ShowDialog();
        }

        public void IniciarTelaCadastroCentrosCusto()
        {
            GalraRex.CIH_WinForms.Cadastros.ContasContabeis.FormCadCentrosCusto novaTela =
                new Cadastros.ContasContabeis.FormCadCentrosCusto(Cadastros.ETipoChamadaCadastro.Padrao, null);
            novaTela.ShowDialog();
        }

        public void IniciarTelaConfiguracaoContasPadrao()
        {
            GalraRex.CIH_WinForms.Cadastros.ContasContabeis.FormConfiguracaoContasPadrao novaTela =
                new Cadastros.ContasContabeis.FormConfiguracaoContasPadrao();
            novaTela.ShowDialog();
        }

        public IDTOConsultaCNPJ IniciarTelaConsultaCNPJ(string CNPJ)
        {
            IDTOConsultaCNPJ resultado;
            GalraRex.CIH_WinForms.Consultas.FormConsultaCNPJReceita novaTela =
                new Consultas.FormConsultaCNPJReceita();
            // CNPJ must be assigned before ShowDialog so the form already has it when it loads;
            // ResultadoConsultaCNPJ is read only after the user closes the dialog.
            novaTela.CNPJ = CNPJ;
            novaTela.ShowDialog();
            resultado = novaTela.ResultadoConsultaCNPJ;
            return resultado;  
        }

        public void IniciarTelaIntegracaoDominio()
        {
            GalraRex.CIH_WinForms.Integracao.Dominio.FormIntegracaoDominio novaTela =
                new Integracao.Dominio.FormIntegracaoDominio();
            novaTela.ShowDialog();
        }

        public void IniciarTelaCadastroConfiguracaoImpressao()
        {
            GalraRex.CIH_WinForms.Cadastros.ConfiguracaoImpressao.FormCadConfiguracaoImpressao novaTela =
                new Cadastros.ConfiguracaoImpressao.FormCadConfiguracaoImpressao(Cadastros.ETipoChamadaCadastro.Padrao, null);
            novaTela.ShowDialog();
        }

        public void IniciarTelaLancamentoRastreabilidade(GalraRex.DominioProblema.Logistica.Rastreabilidade rast)
        {
            // The rast instance is handed straight to the form's constructor, so the form works on
            // the caller's object rather than on a new one.
            GalraRex.CIH_WinForms.Logistica.TelaLancamentoRastreabilidade novaTela =
                new Logistica.TelaLancamentoRastreabilidade(rast);
            novaTela.ShowDialog();
        }

        public void IniciarTelaBalanco()
        {
            // The type test decides whether an instance is open, but the form is then looked up by
            // the name "TelaBalanco". This works only while that form's Name equals the string,
            // because OpenForms returns null for an unknown name and BringToFront would then
            // throw.
            if (System.Windows.Forms.Application.OpenForms.OfType<GalraRex.CIH_WinForms.Estoque.TelaBalanco>().Count() > 0)
                Application.OpenForms["TelaBalanco"].BringToFront();
            else
            {
                GalraRex.CIH_WinForms.Estoque.TelaBalanco novaTela = new GalraRex.CIH_WinForms.Estoque.TelaBalanco();
                novaTela.Show();
            }
        }

        public void IniciarTelaKitProdutos()
        {
            // The same single-instance rule as IniciarTelaBalanco applies here, and it depends on
            // the form's Name being "TelaManutencaoKITProdutos".
            if (System.Windows.Forms.Application.OpenForms.OfType<GalraRex.CIH_WinForms.Estoque.TelaManutencaoKITProdutos>().Count() > 0)
                Application.OpenForms["TelaManutencaoKITProdutos"].BringToFront();
            else
            {
                GalraRex.CIH_WinForms.Estoque.TelaManutencaoKITProdutos novaTela = new GalraRex.CIH_WinForms.Estoque.TelaManutencaoKITProdutos();
                novaTela.Show();
            }
        }
    }
}
