/*
 * Lets the user load, edit and save the company's Domínio export settings and generate the export
 * file for a date range. The company code is taken from the session on Load, and PreencherTela
 * then fills the fields from the stored record for that company, or from defaults if there is
 * none. Saving and generating both rebuild an IntegracaoDominio from the current field values
 * through PreencherDominioProblemaIntegracao and pass it to ControladorIntegracaoDominio. After a
 * successful save or generation the form reloads the stored record, so the fields and
 * _IntegracaoDominio match it again.
 */
using MetroFramework.Forms;
using GalraRex.Controle.Controladores.Integracao;
using GalraRex.DominioProblema.Integracao;
using GalraRex.DominioProblema.Integracao.DTO;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.DominioProblema;
using JalteTia.DominioProblema.Constantes;
using JalteTia.Seguranca.Contexto;
using JalteTia.Utilitarios;
using System;
using System.Windows.Forms;

namespace GalraRex.CIH_WinForms.Integracao.Dominio
{
    public partial class FormIntegracaoDominio : MetroForm
    {
        private ControladorIntegracaoDominio Controlador;
        /// <summary>
        /// Record last loaded by PreencherTela; its Codigo is copied into every object the form
        /// builds.
        /// </summary>
        private IntegracaoDominio _IntegracaoDominio;
        /// <summary>
        /// Stays 0 until Load reads the logged-in company from the session.
        /// </summary>
        private long _codigoEmpresa;

        public FormIntegracaoDominio()
        {
            this.InitializeComponent();
            this.Controlador = new ControladorIntegracaoDominio();
            this._IntegracaoDominio = new IntegracaoDominio();
        }

        public void PreencherTela()
        {
            try
            {
                // Depends on _codigoEmpresa already being set, which is why Load assigns it before
                // calling this method.
                this._IntegracaoDominio = this.Controlador.ObterIntegracaoDominioPorEmpresa(_codigoEmpresa);

                // A Codigo above zero means a stored configuration was found. Otherwise the fields
                // get defaults: codes 0, sequence 1, empty user and a fixed directory.
                if (this._IntegracaoDominio.Codigo > 0)
                {
                    this.chkUtilizarPlanoContasContabilidade.Checked = this._IntegracaoDominio.UtilizarPlanoContascontabilidade;
                    this.txtCodigoDominio.Text = this._IntegracaoDominio.CodigoDominio.ToString();
                    this.txtCodigoFilialOuMatriz.Text = this._IntegracaoDominio.CodigoFilialMatriz.ToString();
                    this.txtlNumeroSequencial.Text = this._IntegracaoDominio.NumeroSequencial.ToString();
                    this.txtUsuarioDominio.Text = this._IntegracaoDominio.Usuario;
                    this.txtDiretorioArquivo.Text = this._IntegracaoDominio.DiretorioArquivos;
                }
                else
                {
                    this.chkUtilizarPlanoContasContabilidade.Checked = false;
                    this.txtCodigoDominio.Text = "0";
                    this.txtCodigoFilialOuMatriz.Text = "0";
                    this.txtlNumeroSequencial.Text = "1";
                    this.txtUsuarioDominio.Text = "";
                    this.txtDiretorioArquivo.Text = @"C:\sabre\Dominio";
                }
            }
            catch (Exception e)
            {
                // Any failure, including from the controller, is rethrown as a plain Exception
                // whose message is this prefix followed by the original message.
                throw new Exception("Falha ao definir estado inicial da tela!" + e.Message);
            }

        }

        /// <summary>
        /// Dates come straight from the pickers without any check that the start date is before the
        /// end date. The field parsing below can throw FormatException, which the caller handles.
        /// </summary>
        public DTOGeracaoArquivoDominio PreencherDominioProblema()
        {
            DTOGeracaoArquivoDominio dto = new DTOGeracaoArquivoDominio();

            dto.DataInicial = this.dtpDataInicial.Value;
            dto.DataFinal = this.dtpDataFinal.Value;
            dto.IntegracaoDominio = this.PreencherDominioProblemaIntegracao();

            return dto;
        }

        public IntegracaoDominio PreencherDominioProblemaIntegracao()
        {
            // This local shadows the field of the same name, so reads from the loaded record have
            // to go through this.
            IntegracaoDominio _IntegracaoDominio = new IntegracaoDominio();

            // Copies the key of the last loaded record, so a form that found no stored
            // configuration sends Codigo 0.
            _IntegracaoDominio.Codigo = this._IntegracaoDominio.Codigo;
            _IntegracaoDominio.Empresa = this._codigoEmpresa;
            // int.Parse throws FormatException on an empty or non-numeric box; the callers catch
            // it and warn the user. The 7-character MaxLength keeps the value within int range, so
            // it cannot overflow.
            _IntegracaoDominio.CodigoDominio = int.Parse(this.txtCodigoDominio.Text);
            _IntegracaoDominio.CodigoFilialMatriz = int.Parse(this.txtCodigoFilialOuMatriz.Text);
            _IntegracaoDominio.UtilizarPlanoContascontabilidade = this.chkUtilizarPlanoContasContabilidade.Checked;
            _IntegracaoDominio.DiretorioArquivos = this.txtDiretorioArquivo.Text;
            // long.Parse fails in the same way as the int.Parse calls above when the box is empty
            // or holds non-digits.
            _IntegracaoDominio.NumeroSequencial = long.Parse(this.txtlNumeroSequencial.Text);
            _IntegracaoDominio.Usuario = this.txtUsuarioDominio.Text;

            return _IntegracaoDominio;
        }

        private void bEscolherDiretorio_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fd = new FolderBrowserDialog();

            // If the dialog is cancelled, the directory box keeps its current text.
            if (fd.ShowDialog() == DialogResult.OK)
            {
                this.txtDiretorioArquivo.Text = fd.SelectedPath;
            }
        }

        private void bSalvarConfiguracoes_Click(object sender, EventArgs e)
        {
            this.SalvarConfiguracoes();
        }

        private void SalvarConfiguracoes()
        {
            IntegracaoDominio idIntegracaoDominio;

            try
            {
                // Building the object is the only step that can throw FormatException; validation
                // and saving happen after it succeeds.
                idIntegracaoDominio = this.PreencherDominioProblemaIntegracao();
            }
            catch (FormatException)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Informe apenas números nos campos numéricos!");
                return;
            }

            Retorno retornoValidarCampos = this.Controlador.VerificarCampos(idIntegracaoDominio);

            if (retornoValidarCampos.Status)
            {
                Retorno retorno = this.Controlador.Salvar(idIntegracaoDominio);

                if (retorno.Status)
                {
                    UtilitarioMensagens.MostrarMensagemInformativa(this, "Configuração salva com sucesso!");
                    // Reloads from storage so _IntegracaoDominio carries the stored record's
                    // Codigo for later saves.
                    this.PreencherTela();
                }
                else
                {
                    UtilitarioMensagens.MostrarMensagemErro(this, "Registro não foi salvo! Erro: " + retorno.Mensagem);
                }
            }
            else
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, retornoValidarCampos.Mensagem);
            }
        }

        private void bGerarArquivos_Click(object sender, EventArgs e)
        {
            DTOGeracaoArquivoDominio dtoDominioProblema;

            try
            {
                dtoDominioProblema = this.PreencherDominioProblema();
            }
            catch (FormatException)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Informe apenas números nos campos numéricos!");
                return;
            }

            // Generation uses the values currently on screen, even if they were never saved.
            Retorno retorno = this.Controlador.GerarArquivo(dtoDominioProblema);

            if (retorno.Status)
            {
                UtilitarioMensagens.MostrarMensagemInformativa(this, "Arquivo gerado com sucesso!" + Environment.NewLine + retorno.Mensagem);
                // Refreshes the fields from the stored record after generation.
                this.PreencherTela();
            }
            else
            {
                UtilitarioMensagens.MostrarMensagemErro(this, "Falha na geração do arquivo! Erro: " + retorno.Mensagem);
            }

        }

        private void FormIntegracaoDominio_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so this handler sees keys before the focused control.
            // Enter moves focus forward and Shift+Enter moves it back, within tab stops and
            // wrapping around.
            if (e.KeyCode == Keys.Enter)
            {
                this.SelectNextControl(ActiveControl, !e.Shift, true, true, true);
                e.SuppressKeyPress = e.Handled = true;
            }

            // Escape moves focus backward and Shift+Escape moves it forward, the opposite of
            // Enter. Suppressing the key stops it from reaching the focused control.
            if (e.KeyCode == Keys.Escape)
            {
                this.SelectNextControl(ActiveControl, e.Shift, true, true, true);
                e.SuppressKeyPress = e.Handled = true;
            }
        }

        private void FormIntegracaoDominio_Load(object sender, EventArgs e)
        {
            // Must run before PreencherTela, which looks up the configuration by this company
            // code.
            this._codigoEmpresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(ConstantesSessao.ObtenhaInstancia().EmpresaLogada).Codigo;
            this.PreencherTela();
        }

        private void bSalvarConfiguracoes_Click_1(object sender, EventArgs e)
        {
            this.SalvarConfiguracoes();
        }
    }
}
