/*
 * Lets a user view and edit the sales-force settings of the company stored in the current session.
 * On load, the company code is read from the session, the controller looks up that company's
 * settings record, and its values are copied onto the text boxes and checkboxes. On save, the
 * controls are read back into a new Configuracao that carries the same record and company codes,
 * and the three numeric boxes are parsed. The object then goes through the controller's field
 * check before the controller saves it. The question-mark buttons only show explanatory messages,
 * and Sair disposes the form.
 */
using ForcaDeVendas.Controle.Cadastros;
using ForcaDeVendas.DominioProblema.Mobilidade;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.DominioProblema;
using JalteTia.Seguranca.Contexto;
using JalteTia.Utilitarios;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ForcaDeVendas.CIH_WinForms.Cadastros
{
    /// <summary>
    /// Holds the two codes between load and save, so PreencherDominioProblema relies on
    /// FormConfiguracao_Load having run first.
    /// </summary>
    public class FormConfiguracao : MetroFramework.Forms.MetroForm
    {
        #region Atributos
        /// <summary>
        /// Company code taken from the session in FormConfiguracao_Load; it stays 0 until the form
        /// has loaded, and it is written into every object built for saving.
        /// </summary>
        private long _codEmpresa;
        /// <summary>
        /// Code of the settings record shown on screen; it stays 0 when Pesquisar returned null,
        /// and it is copied back into the object built for saving so the save refers to the loaded
        /// record.
        /// </summary>
        private long _codConfiguracao;
        /// <summary>
        /// Created in the constructor before InitializeComponent and used for the lookup, the field
        /// check and the save.
        /// </summary>
        private ControladorConfiguracao Controlador;
        private MetroFramework.Controls.MetroTabControl tabConfiguracoesForcaDeVendas;
        private MetroFramework.Controls.MetroTabPage metroTabPage1;
        private MetroFramework.Controls.MetroLabel lblIntervaloSincronizacaoAparelho;
        private System.Windows.Forms.TextBox txtIntervaloSincronizacao;
        private MetroFramework.Controls.MetroLabel lblIntervaloMovimentacoes;
        private System.Windows.Forms.TextBox txtIntervaloMovimentacoes;
        /// <summary>
        /// This checkbox, together with chkImportarDiretoFaturamento and
        /// chkUtilizarVariosUsuariosMesmoAparelho, sits directly on the form below the tab control
        /// rather than on the tab page.
        /// </summary>
        private MetroFramework.Controls.MetroCheckBox chkExportacaoAutomatica;
        private System.Windows.Forms.Button btnIntervaloSincronizacao;
        private System.Windows.Forms.Button bInfoIntervaloMovimentacao;
        private System.Windows.Forms.Button bSalvarConfiguracoes;
        private System.Windows.Forms.Button bSair;
        private MetroFramework.Controls.MetroCheckBox chkUtilizaListaPreco;
        private MetroFramework.Controls.MetroCheckBox chkImportarDiretoFaturamento;
        private MetroFramework.Controls.MetroCheckBox chkUtilizaEnderecoEstoque;
        private MetroFramework.Controls.MetroCheckBox chkEstoqueNegativo;
        private MetroFramework.Controls.MetroCheckBox chkDuplicarItens;
        private MetroFramework.Controls.MetroCheckBox chkPermitirVendasConsumidorFinal;
        private System.Windows.Forms.Button btnImportarMovimentacoesDias;
        private System.Windows.Forms.TextBox txtImportarMovimentacoesDias;
        private MetroFramework.Controls.MetroLabel lblImportarMovimentacoesUltimosDias;
        private MetroFramework.Controls.MetroCheckBox chkEnviaApenasProdutoComEstoque;
        private MetroFramework.Controls.MetroCheckBox chkAtualizaEstoqueAutomatico;
        private MetroFramework.Controls.MetroCheckBox chkUtilizarVariosUsuariosMesmoAparelho;
        /// <summary>
        /// InitializeComponent never assigns it, so it stays null and the guarded Dispose override
        /// skips it.
        /// </summary>
        private IContainer components = null;
        #endregion

        /// <summary>
        /// Formulario de configuração do sistema.
        /// </summary>
        public FormConfiguracao()
        {
            //Instancia o controlador de configurações.
            Controlador = new ControladorConfiguracao();

            //Inicializa os compenentes do formulario.
            InitializeComponent();
        }

        /// <summary>
        /// Mostra informações sobre o campo intervalor de movimentações.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bInfoIntervaloMovimentacao_Click(object sender, EventArgs e)
        {
            UtilitarioMensagens.MostrarMensagemInformativa(this, "Defina o tempo em minutos que o serviço automático  " + Environment.NewLine + "devera consultar novos pedidos para fazer a importação automática no Sabre!");
        }


        /// <summary>
        /// Mostra informações sobre o campo intervalor de sincronização.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIntervaloSincronizacao_Click(object sender, EventArgs e)
        {
            UtilitarioMensagens.MostrarMensagemInformativa(this, "Defina o tempo máximo em dias que os vendedores " + Environment.NewLine + "poderão ficar sem exportar vendas para o Sabre!");
        }


        /// <summary>
        /// Carregamento do formulario.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormConfiguracao_Load(object sender, EventArgs e)
        {
            // Reads the company from the session item "EmpresaLogada" and takes .Codigo directly
            // from the result, so the item must be present when the form loads.
            _codEmpresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo;

            // May return null when the company has no settings record yet; PreencherTela then
            // leaves the controls as the designer created them, with empty numeric boxes.
            var configuracao = Controlador.Pesquisar(_codEmpresa);

            PreencherTela(configuracao);
        }


        /// <summary>
        /// Limpa os campos.
        /// </summary>
        public void LimparCampos()
        {
            // Restores the defaults: both intervals at "0", every option unchecked and a 60-day
            // import period; all of these strings parse cleanly in PreencherDominioProblema.
            txtIntervaloMovimentacoes.Text = "0";
            txtIntervaloSincronizacao.Text = "0";
            chkExportacaoAutomatica.Checked = false;
            chkUtilizaListaPreco.Checked = false;
            chkUtilizaEnderecoEstoque.Checked = false;
            chkImportarDiretoFaturamento.Checked = false;
            chkDuplicarItens.Checked = false;
            chkEstoqueNegativo.Checked = false;
            chkPermitirVendasConsumidorFinal.Checked = false;
            chkAtualizaEstoqueAutomatico.Checked = false;
            chkEnviaApenasProdutoComEstoque.Checked = false;
            chkUtilizarVariosUsuariosMesmoAparelho.Checked = false;
            txtImportarMovimentacoesDias.Text = "60";
        }


        /// <summary>
        /// Preenche a tela com as informçãoes passadas por parametro.
        /// </summary>
        /// <param name="objeto"></param>
        public void PreencherTela(Object objeto)
        {
            // A null argument is ignored entirely, which keeps _codConfiguracao at its previous
            // value and leaves every control untouched.
            if (objeto != null)
            {
                // The cast throws InvalidCastException for any non-null object that is not a
                // Configuracao.
                var Configuracao = (Configuracao)objeto;
                _codConfiguracao = Configuracao.Codigo;

                // Numbers are shown with ToString so PreencherDominioProblema can parse them back;
                // for example, an interval of 15 is shown as "15" and read back as 15.
                txtIntervaloMovimentacoes.Text = Configuracao.IntervaloMovimentacao.ToString();
                txtIntervaloSincronizacao.Text = Configuracao.IntervaloSincronizacao.ToString();
                chkExportacaoAutomatica.Checked = Configuracao.ExportacaoAutomatica;
                chkUtilizaListaPreco.Checked = Configuracao.UtilizaListaPreco;
                chkUtilizaEnderecoEstoque.Checked = Configuracao.UtilizaEnderecoEstoque;
                chkImportarDiretoFaturamento.Checked = Configuracao.ImportarDiretoParaFaturamento;
                chkDuplicarItens.Checked = Configuracao.DuplicarItens;
                // chkEstoqueNegativo is labelled "allow sales without stock" and maps to
                // EstoqueNegativo.
                chkEstoqueNegativo.Checked = Configuracao.EstoqueNegativo;
                chkPermitirVendasConsumidorFinal.Checked = Configuracao.PermitirVendasConsumidorFinal;
                chkAtualizaEstoqueAutomatico.Checked = Configuracao.AtualizaEstoqueAutomatico;
                // The checkbox labelled "only send products with stock" maps to ProdutoComEstoque.
                chkEnviaApenasProdutoComEstoque.Checked = Configuracao.ProdutoComEstoque;
                chkUtilizarVariosUsuariosMesmoAparelho.Checked = Configuracao.UtilizarVariosUsuarios;
                txtImportarMovimentacoesDias.Text = Configuracao.PeriodoMovimentacoes.ToString();
            }

        }


        /// <summary>
        /// Preenche o dominio com os dados da tela.
        /// </summary>
        public Object PreencherDominioProblema()
        {
            // Builds a fresh object on each call instead of editing the loaded one, so every saved
            // value comes either from the screen or from the two stored codes.
            var Configuracao = new Configuracao();

            Configuracao.Codigo = _codConfiguracao;
            Configuracao.CodigoEmpresa = _codEmpresa;
            // Int32.Parse throws FormatException for empty or non-numeric text such as "" or
            // "10m", and OverflowException for values outside the Int32 range such as
            // "3000000000"; the save handler catches both. A leading sign is accepted, so "-5"
            // parses to -5 and is passed on to the controller's field check.
            Configuracao.IntervaloMovimentacao = Int32.Parse(txtIntervaloMovimentacoes.Text);
            Configuracao.IntervaloSincronizacao = Int32.Parse(txtIntervaloSincronizacao.Text);
            Configuracao.ExportacaoAutomatica = chkExportacaoAutomatica.Checked;
            Configuracao.UtilizaListaPreco = chkUtilizaListaPreco.Checked;
            Configuracao.UtilizaEnderecoEstoque = chkUtilizaEnderecoEstoque.Checked;
            Configuracao.ImportarDiretoParaFaturamento = chkImportarDiretoFaturamento.Checked;
            Configuracao.DuplicarItens = chkDuplicarItens.Checked;
            Configuracao.EstoqueNegativo = chkEstoqueNegativo.Checked;
            Configuracao.PermitirVendasConsumidorFinal = chkPermitirVendasConsumidorFinal.Checked;
            Configuracao.AtualizaEstoqueAutomatico = chkAtualizaEstoqueAutomatico.Checked;
            Configuracao.ProdutoComEstoque = chkEnviaApenasProdutoComEstoque.Checked;
            Configuracao.UtilizarVariosUsuarios = chkUtilizarVariosUsuariosMesmoAparelho.Checked;
            // Same parsing rules as the two interval boxes above; an empty days box fails here
            // even if both intervals are valid.
            Configuracao.PeriodoMovimentacoes = Int32.Parse(txtImportarMovimentacoesDias.Text);

            return Configuracao;
        }


        /// <summary>
        /// Fecha o formulario.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bSair_Click(object sender, EventArgs e)
        {
            // Disposing the form closes its window without any prompt, so unsaved edits on screen
            // are discarded.
            this.Dispose();
        }


        /// <summary>
        /// Salva as informações definidas no formulario.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bSalvarConfiguracoes_Click(object sender, EventArgs e)
        {
            //Preenche o objeto para salvar
            Object Configuracao;
            // Parsing runs before anything reaches the controller, so bad numeric input is
            // reported without calling VerificarCampos or Salvar.
            try
            {
                Configuracao = PreencherDominioProblema();
            }
            catch (FormatException)
            {
                // Both exception types show the same warning, because the user cannot tell them
                // apart; returning leaves the screen as typed so it can be corrected.
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Informe apenas números válidos nos campos de intervalo e de dias!");
                return;
            }
            catch (OverflowException)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Informe apenas números válidos nos campos de intervalo e de dias!");
                return;
            }

            //Verifica os campos antes de salvar
            var retorno = Controlador.VerificarCampos(Configuracao);

            //Verifica se todos os campos estao corretos
            if (retorno.Status)
            {
                //Salva as informaçãoes no banco.
                var retornoSalvar = Controlador.Salvar(Configuracao);

                //Verifica se salvou corretamente
                if (retornoSalvar.Status)
                {
                    // Shown only when both the field check and the save report Status true.
                    UtilitarioMensagens.MostrarMensagemInformativa(this, "Configuração salva com sucesso!");
                }
                else
                {
                    // The controller's message is appended to the error text, so the cause of the
                    // failed save reaches the user.
                    UtilitarioMensagens.MostrarMensagemErro(this, "Registro não foi salvo! Erro: " + retornoSalvar.Mensagem);
                }
            }
            else
            {
                // When VerificarCampos returns Status false, its message is shown as a warning and
                // Salvar is never called.
                UtilitarioMensagens.MostrarMensagemAlerta(this, retorno.Mensagem);
            }

        }


        /// <summary>
        /// Mostra informações sobre o campo dias para importar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImportarMovimentacoesDias_Click(object sender, EventArgs e)
        {
            // Explains the days box that feeds PeriodoMovimentacoes.
            UtilitarioMensagens.MostrarMensagemInformativa(this, "Informe a quantidade de dias para o sistema importar as movimentações" + Environment.NewLine + "na carga completa do aplicativo.");
        }

        #region Metodos Desginers
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null on this form, so the guard prevents a NullReferenceException
            // while still letting base.Dispose run for both values of disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tabConfiguracoesForcaDeVendas = new MetroFramework.Controls.MetroTabControl();
            metroTabPage1 = new MetroFramework.Controls.MetroTabPage();
            btnImportarMovimentacoesDias = new Button();
            chkEnviaApenasProdutoComEstoque = new MetroFramework.Controls.MetroCheckBox();
            chkAtualizaEstoqueAutomatico = new MetroFramework.Controls.MetroCheckBox();
            txtImportarMovimentacoesDias = new TextBox();
            lblImportarMovimentacoesUltimosDias = new MetroFramework.Controls.MetroLabel();
            chkEstoqueNegativo = new MetroFramework.Controls.MetroCheckBox();
            chkDuplicarItens = new MetroFramework.Controls.MetroCheckBox();
            chkUtilizaEnderecoEstoque = new MetroFramework.Controls.MetroCheckBox();
            chkUtilizaListaPreco = new MetroFramework.Controls.MetroCheckBox();
            btnIntervaloSincronizacao = new Button();
            bInfoIntervaloMovimentacao = new Button();
            txtIntervaloSincronizacao = new TextBox();
            lblIntervaloMovimentacoes = new MetroFramework.Controls.MetroLabel();
            txtIntervaloMovimentacoes = new TextBox();
            lblIntervaloSincronizacaoAparelho = new MetroFramework.Controls.MetroLabel();
            chkPermitirVendasConsumidorFinal = new MetroFramework.Controls.MetroCheckBox();
            chkImportarDiretoFaturamento = new MetroFramework.Controls.MetroCheckBox();
            chkExportacaoAutomatica = new MetroFramework.Controls.MetroCheckBox();
            bSalvarConfiguracoes = new Button();
            bSair = new Button();
            chkUtilizarVariosUsuariosMesmoAparelho = new MetroFramework.Controls.MetroCheckBox();
            tabConfiguracoesForcaDeVendas.SuspendLayout();
            metroTabPage1.SuspendLayout();
            SuspendLayout();
            //
            // tabConfiguracoesForcaDeVendas
            //
            tabConfiguracoesForcaDeVendas.Controls.Add(metroTabPage1);
            tabConfiguracoesForcaDeVendas.Location = new System.Drawing.Point(10, 63);
            tabConfiguracoesForcaDeVendas.Name = "tabConfiguracoesForcaDeVendas";
            tabConfiguracoesForcaDeVendas.SelectedIndex = 0;
            tabConfiguracoesForcaDeVendas.Size = new System.Drawing.Size(517, 199);
            tabConfiguracoesForcaDeVendas.TabIndex = 1;
            tabConfiguracoesForcaDeVendas.UseSelectable = true;
            //
            // metroTabPage1
            //
            metroTabPage1.Controls.Add(btnImportarMovimentacoesDias);
            metroTabPage1.Controls.Add(chkEnviaApenasProdutoComEstoque);
            metroTabPage1.Controls.Add(chkAtualizaEstoqueAutomatico);
            metroTabPage1.Controls.Add(txtImportarMovimentacoesDias);
            metroTabPage1.Controls.Add(lblImportarMovimentacoesUltimosDias);
            metroTabPage1.Controls.Add(chkEstoqueNegativo);
            metroTabPage1.Controls.Add(chkDuplicarItens);
            metroTabPage1.Controls.Add(chkUtilizaEnderecoEstoque);
            metroTabPage1.Controls.Add(chkUtilizaListaPreco);
            metroTabPage1.Controls.Add(btnIntervaloSincronizacao);
            metroTabPage1.Controls.Add(bInfoIntervaloMovimentacao);
            metroTabPage1.Controls.Add(txtIntervaloSincronizacao);
            metroTabPage1.Controls.Add(lblIntervaloMovimentacoes);
            metroTabPage1.Controls.Add(txtIntervaloMovimentacoes);
            metroTabPage1.Controls.Add(lblIntervaloSincronizacaoAparelho);
            metroTabPage1.Controls.Add(chkPermitirVendasConsumidorFinal);
            metroTabPage1.HorizontalScrollbarBarColor = true;
            metroTabPage1.HorizontalScrollbarHighlightOnWheel = false;
            metroTabPage1.HorizontalScrollbarSize = 10;
            metroTabPage1.Location = new System.Drawing.Point(4, 38);
            metroTabPage1.Name = "metroTabPage1";
            metroTabPage1.Size = new System.Drawing.Size(509, 157);
            metroTabPage1.TabIndex = 0;
            metroTabPage1.Text = "Principal";
            metroTabPage1.VerticalScrollbarBarColor = true;
            metroTabPage1.VerticalScrollbarHighlightOnWheel = false;
            metroTabPage1.VerticalScrollbarSize = 10;
            //
            // btnImportarMovimentacoesDias
            //
            btnImportarMovimentacoesDias.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            btnImportarMovimentacoesDias.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 174, 219);
            btnImportarMovimentacoesDias.FlatStyle = FlatStyle.Flat;
            btnImportarMovimentacoesDias.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnImportarMovimentacoesDias.ForeColor = System.Drawing.Color.White;
            btnImportarMovimentacoesDias.Location = new System.Drawing.Point(479, 126);
            btnImportarMovimentacoesDias.Name = "btnImportarMovimentacoesDias";
            btnImportarMovimentacoesDias.Size = new System.Drawing.Size(27, 27);
            btnImportarMovimentacoesDias.TabIndex = 115;
            btnImportarMovimentacoesDias.Text = "?";
            btnImportarMovimentacoesDias.UseVisualStyleBackColor = false;
            btnImportarMovimentacoesDias.Click += new EventHandler(btnImportarMovimentacoesDias_Click);
            //
            // chkEnviaApenasProdutoComEstoque
            //
            chkEnviaApenasProdutoComEstoque.AutoSize = true;
            chkEnviaApenasProdutoComEstoque.Location = new System.Drawing.Point(1, 114);
            chkEnviaApenasProdutoComEstoque.Name = "chkEnviaApenasProdutoComEstoque";
            chkEnviaApenasProdutoComEstoque.Size = new System.Drawing.Size(218, 15);
            chkEnviaApenasProdutoComEstoque.TabIndex = 22;
            chkEnviaApenasProdutoComEstoque.Text = "Enviar apenas produtos com estoque";
            chkEnviaApenasProdutoComEstoque.UseSelectable = true;
            //
            // chkAtualizaEstoqueAutomatico
            //
            chkAtualizaEstoqueAutomatico.AutoSize = true;
            chkAtualizaEstoqueAutomatico.Location = new System.Drawing.Point(1, 72);
            chkAtualizaEstoqueAutomatico.Name = "chkAtualizaEstoqueAutomatico";
            chkAtualizaEstoqueAutomatico.Size = new System.Drawing.Size(174, 15);
            chkAtualizaEstoqueAutomatico.TabIndex = 21;
            chkAtualizaEstoqueAutomatico.Text = "Atualiza estoque automático";
            chkAtualizaEstoqueAutomatico.UseSelectable = true;
            //
            // txtImportarMovimentacoesDias
            //
            txtImportarMovimentacoesDias.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtImportarMovimentacoesDias.CharacterCasing = CharacterCasing.Upper;
            txtImportarMovimentacoesDias.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtImportarMovimentacoesDias.Location = new System.Drawing.Point(258, 126);
            txtImportarMovimentacoesDias.Margin = new Padding(15, 3, 15, 15);
            txtImportarMovimentacoesDias.Name = "txtImportarMovimentacoesDias";
            txtImportarMovimentacoesDias.Size = new System.Drawing.Size(221, 27);
            txtImportarMovimentacoesDias.TabIndex = 113;
            txtImportarMovimentacoesDias.TextAlign = HorizontalAlignment.Right;
            //
            // lblImportarMovimentacoesUltimosDias
            //
            lblImportarMovimentacoesUltimosDias.AutoSize = true;
            lblImportarMovimentacoesUltimosDias.Location = new System.Drawing.Point(254, 104);
            lblImportarMovimentacoesUltimosDias.Name = "lblImportarMovimentacoesUltimosDias";
            lblImportarMovimentacoesUltimosDias.Size = new System.Drawing.Size(260, 19);
            lblImportarMovimentacoesUltimosDias.TabIndex = 114;
            lblImportarMovimentacoesUltimosDias.Text = "Importar movimentações dos últimos(Dias)";
            //
            // chkEstoqueNegativo
            //
            chkEstoqueNegativo.AutoSize = true;
            chkEstoqueNegativo.Location = new System.Drawing.Point(1, 94);
            chkEstoqueNegativo.Name = "chkEstoqueNegativo";
            chkEstoqueNegativo.Size = new System.Drawing.Size(175, 15);
            chkEstoqueNegativo.TabIndex = 111;
            chkEstoqueNegativo.Text = "Permitir vendas sem estoque";
            chkEstoqueNegativo.UseSelectable = true;
            //
            // chkDuplicarItens
            //
            chkDuplicarItens.AutoSize = true;
            chkDuplicarItens.Location = new System.Drawing.Point(1, 28);
            chkDuplicarItens.Name = "chkDuplicarItens";
            chkDuplicarItens.Size = new System.Drawing.Size(146, 15);
            chkDuplicarItens.TabIndex = 111;
            chkDuplicarItens.Text = "Duplicar Itens na venda";
            chkDuplicarItens.UseSelectable = true;
            //
            // chkUtilizaEnderecoEstoque
            //
            chkUtilizaEnderecoEstoque.AutoSize = true;
            chkUtilizaEnderecoEstoque.Location = new System.Drawing.Point(1, 51);
            chkUtilizaEnderecoEstoque.Name = "chkUtilizaEnderecoEstoque";
            chkUtilizaEnderecoEstoque.Size = new System.Drawing.Size(152, 15);
            chkUtilizaEnderecoEstoque.TabIndex = 111;
            chkUtilizaEnderecoEstoque.Text = "Utiliza Endereço Estoque";
            chkUtilizaEnderecoEstoque.UseSelectable = true;
            //
            // chkUtilizaListaPreco
            //
            chkUtilizaListaPreco.AutoSize = true;
            chkUtilizaListaPreco.Location = new System.Drawing.Point(1, 5);
            chkUtilizaListaPreco.Name = "chkUtilizaListaPreco";
            chkUtilizaListaPreco.Size = new System.Drawing.Size(128, 15);
            chkUtilizaListaPreco.TabIndex = 110;
            chkUtilizaListaPreco.Text = "Utiliza lista de preço";
            chkUtilizaListaPreco.UseSelectable = true;
            //
            // btnIntervaloSincronizacao
            //
            btnIntervaloSincronizacao.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            btnIntervaloSincronizacao.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 174, 219);
            btnIntervaloSincronizacao.FlatStyle = FlatStyle.Flat;
            btnIntervaloSincronizacao.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnIntervaloSincronizacao.ForeColor = System.Drawing.Color.White;
            btnIntervaloSincronizacao.Location = new System.Drawing.Point(479, 73);
            btnIntervaloSincronizacao.Name = "btnIntervaloSincronizacao";
            btnIntervaloSincronizacao.Size = new System.Drawing.Size(27, 27);
            btnIntervaloSincronizacao.TabIndex = 109;
            btnIntervaloSincronizacao.Text = "?";
            btnIntervaloSincronizacao.UseVisualStyleBackColor = false;
            btnIntervaloSincronizacao.Click += new EventHandler(btnIntervaloSincronizacao_Click);
            //
            // bInfoIntervaloMovimentacao
            //
            bInfoIntervaloMovimentacao.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            bInfoIntervaloMovimentacao.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 174, 219);
            bInfoIntervaloMovimentacao.FlatStyle = FlatStyle.Flat;
            bInfoIntervaloMovimentacao.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bInfoIntervaloMovimentacao.ForeColor = System.Drawing.Color.White;
            bInfoIntervaloMovimentacao.Location = new System.Drawing.Point(479, 27);
            bInfoIntervaloMovimentacao.Name = "bInfoIntervaloMovimentacao";
            bInfoIntervaloMovimentacao.Size = new System.Drawing.Size(27, 27);
            bInfoIntervaloMovimentacao.TabIndex = 108;
            bInfoIntervaloMovimentacao.Text = "?";
            bInfoIntervaloMovimentacao.UseVisualStyleBackColor = false;
            bInfoIntervaloMovimentacao.Click += new EventHandler(bInfoIntervaloMovimentacao_Click);
            //
            // txtIntervaloSincronizacao
            //
            txtIntervaloSincronizacao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtIntervaloSincronizacao.CharacterCasing = CharacterCasing.Upper;
            txtIntervaloSincronizacao.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtIntervaloSincronizacao.Location = new System.Drawing.Point(258, 73);
            txtIntervaloSincronizacao.Margin = new Padding(15, 3, 15, 15);
            txtIntervaloSincronizacao.Name = "txtIntervaloSincronizacao";
            txtIntervaloSincronizacao.Size = new System.Drawing.Size(221, 27);
            txtIntervaloSincronizacao.TabIndex = 106;
            txtIntervaloSincronizacao.TextAlign = HorizontalAlignment.Right;
            //
            // lblIntervaloMovimentacoes
            //
            lblIntervaloMovimentacoes.AutoSize = true;
            lblIntervaloMovimentacoes.Location = new System.Drawing.Point(255, 5);
            lblIntervaloMovimentacoes.Name = "lblIntervaloMovimentacoes";
            lblIntervaloMovimentacoes.Size = new System.Drawing.Size(232, 19);
            lblIntervaloMovimentacoes.TabIndex = 105;
            lblIntervaloMovimentacoes.Text = "Intervalo de movimentações (Minutos)";
            //
            // txtIntervaloMovimentacoes
            //
            txtIntervaloMovimentacoes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtIntervaloMovimentacoes.CharacterCasing = CharacterCasing.Upper;
            txtIntervaloMovimentacoes.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtIntervaloMovimentacoes.Location = new System.Drawing.Point(258, 27);
            txtIntervaloMovimentacoes.Margin = new Padding(15, 3, 15, 15);
            txtIntervaloMovimentacoes.Name = "txtIntervaloMovimentacoes";
            txtIntervaloMovimentacoes.Size = new System.Drawing.Size(214, 27);
            txtIntervaloMovimentacoes.TabIndex = 104;
            txtIntervaloMovimentacoes.TextAlign = HorizontalAlignment.Right;
            //
            // lblIntervaloSincronizacaoAparelho
            //
            lblIntervaloSincronizacaoAparelho.AutoSize = true;
            lblIntervaloSincronizacaoAparelho.Location = new System.Drawing.Point(254, 53);
            lblIntervaloSincronizacaoAparelho.Name = "lblIntervaloSincronizacaoAparelho";
            lblIntervaloSincronizacaoAparelho.Size = new System.Drawing.Size(196, 19);
            lblIntervaloSincronizacaoAparelho.TabIndex = 107;
            lblIntervaloSincronizacaoAparelho.Text = "Intervalo de sincronização (Dias)";
            //
            // chkPermitirVendasConsumidorFinal
            //
            chkPermitirVendasConsumidorFinal.AutoSize = true;
            chkPermitirVendasConsumidorFinal.Location = new System.Drawing.Point(1, 134);
            chkPermitirVendasConsumidorFinal.Name = "chkPermitirVendasConsumidorFinal";
            chkPermitirVendasConsumidorFinal.Size = new System.Drawing.Size(216, 15);
            chkPermitirVendasConsumidorFinal.TabIndex = 21;
            chkPermitirVendasConsumidorFinal.Text = "Permitir vendas ao consumidor Final";
            chkPermitirVendasConsumidorFinal.UseSelectable = true;
            //
            // chkImportarDiretoFaturamento
            //
            chkImportarDiretoFaturamento.AutoSize = true;
            chkImportarDiretoFaturamento.Location = new System.Drawing.Point(15, 256);
            chkImportarDiretoFaturamento.Name = "chkImportarDiretoFaturamento";
            chkImportarDiretoFaturamento.Size = new System.Drawing.Size(210, 15);
            chkImportarDiretoFaturamento.TabIndex = 112;
            chkImportarDiretoFaturamento.Text = "Importar direto para o Faturamento";
            chkImportarDiretoFaturamento.UseSelectable = true;
            //
            // chkExportacaoAutomatica
            //
            chkExportacaoAutomatica.AutoSize = true;
            chkExportacaoAutomatica.Location = new System.Drawing.Point(15, 277);
            chkExportacaoAutomatica.Name = "chkExportacaoAutomatica";
            chkExportacaoAutomatica.Size = new System.Drawing.Size(234, 15);
            chkExportacaoAutomatica.TabIndex = 2;
            chkExportacaoAutomatica.Text = "Ativar serviço de exportação automática";
            chkExportacaoAutomatica.UseSelectable = true;
            //
            // bSalvarConfiguracoes
            //
            bSalvarConfiguracoes.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            bSalvarConfiguracoes.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 174, 219);
            bSalvarConfiguracoes.FlatStyle = FlatStyle.Flat;
            bSalvarConfiguracoes.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bSalvarConfiguracoes.ForeColor = System.Drawing.Color.White;
            bSalvarConfiguracoes.Location = new System.Drawing.Point(269, 283);
            bSalvarConfiguracoes.Name = "bSalvarConfiguracoes";
            bSalvarConfiguracoes.Size = new System.Drawing.Size(130, 30);
            bSalvarConfiguracoes.TabIndex = 19;
            bSalvarConfiguracoes.Text = "Salvar";
            bSalvarConfiguracoes.UseVisualStyleBackColor = false;
            bSalvarConfiguracoes.Click += new EventHandler(bSalvarConfiguracoes_Click);
            //
            // bSair
            //
            bSair.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            bSair.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 174, 219);
            bSair.FlatStyle = FlatStyle.Flat;
            bSair.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bSair.ForeColor = System.Drawing.Color.White;
            bSair.Location = new System.Drawing.Point(411, 283);
            bSair.Name = "bSair";
            bSair.Size = new System.Drawing.Size(112, 30);
            bSair.TabIndex = 20;
            bSair.Text = "Sair";
            bSair.UseVisualStyleBackColor = false;
            bSair.Click += new EventHandler(bSair_Click);
            //
            // chkUtilizarVariosUsuariosMesmoAparelho
            //
            chkUtilizarVariosUsuariosMesmoAparelho.AutoSize = true;
            chkUtilizarVariosUsuariosMesmoAparelho.Location = new System.Drawing.Point(15, 298);
            chkUtilizarVariosUsuariosMesmoAparelho.Name = "chkUtilizarVariosUsuariosMesmoAparelho";
            chkUtilizarVariosUsuariosMesmoAparelho.Size = new System.Drawing.Size(249, 15);
            chkUtilizarVariosUsuariosMesmoAparelho.TabIndex = 113;
            chkUtilizarVariosUsuariosMesmoAparelho.Text = "Utilizar vários usuários no mesmo aparelho";
            chkUtilizarVariosUsuariosMesmoAparelho.UseSelectable = true;
            //
            // FormConfiguracao
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(539, 328);
            Controls.Add(chkUtilizarVariosUsuariosMesmoAparelho);
            Controls.Add(chkImportarDiretoFaturamento);
            Controls.Add(bSair);
            Controls.Add(bSalvarConfiguracoes);
            Controls.Add(tabConfiguracoesForcaDeVendas);
            Controls.Add(chkExportacaoAutomatica);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormConfiguracao";
            Text = "Configurações - Força de Vendas";
            Load += new EventHandler(FormConfiguracao_Load);
            tabConfiguracoesForcaDeVendas.ResumeLayout(false);
            metroTabPage1.ResumeLayout(false);
            metroTabPage1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
        #endregion
    }
}
