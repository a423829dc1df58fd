/*
 * Windows form that collects a distributor code, a date range, a supplier and a first-report flag,
 * then writes two CSV reports from them. The constructor must call InitializeComponent first,
 * because the combo boxes it fills do not exist until then. It then creates the controller,
 * passing the form itself, and binds both combo boxes to lists from that controller. It also
 * preselects the code entry whose prefix matches the logged-in company. The button handler reads
 * the selections, runs MotorGeradorArquivo for the sell-out file and then for the
 * indirect-customer file, and shows a message once both have been written.
 */
namespace BRIREVAN.CIH_WinForms
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using JalteTia.Apresentacao.Win;
    using JalteTia.Apresentacao.Win.Controles;
    using BRIREVAN.CIH_WinForms.Controle.interfaces;
    using JalteTia.Seguranca.Contexto;
    using BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces;

	/// <summary>
	/// Win Form Tela FormXMLGerador
	/// </summary>
	public class FormXMLGerador : FormBaseWin, CIH.IFormXMLGerador
	{
        //Declaração do controlador, que reaverá as Funcionalidade do Formularário.
        private IControladorGeradorArquivoTexto _controlador;

        private SbLabel sbLabel1;
        private SbLabel sbLabel2;
        private SbComboBox sbComboBoxFornecedor;
        private SbLabel sbLabel3;
        private SbCalendario sbCalendarioInicio;
        private SbCalendario sbCalendarioFim;
        private SbSimpleButton btGerarXML;
        private Panel panel1;
        private SbLabel sbLabel5;
        private SbLabel sbLabel4;
        private SbLabel img_logoSabre;
        private SbLabel lbInformacao;
        private CheckBox checkPrimeiroRelatorio;
        private Label label1;
        private ToolTip toolTip1;
        /// <summary>
        /// Holds "prefix-suffix" entries: the prefix is matched against the company code and the
        /// suffix is sent as the distributor code.
        /// </summary>
        private SbComboBox sbComboBoxCodigo;
        private SbLabel sbLabel6;
        private SbLabel sbLabel7;
        /// <summary>
        /// Designer container that owns toolTip1; it is disposed in Dispose.
        /// </summary>
        private IContainer components = null;

        //Construtor que iniciar os componentes do formulário.
        public FormXMLGerador()
        {
            //Inicializar Componentes 
            InitializeComponent();
            //Instancia e paramentriza o Controaldor
            _controlador = new Controle.ControladorGeradorArquivoTexto(this);
            //Popula o comboBox de fornecedor e adiciona a uma lista de fornecedores.
            this.sbComboBoxFornecedor.DataSource = _controlador.CarregarFornecedores();
            // The code list comes from the controller, but the preselection below walks the
            // layout's record 0 list, so both must hold the same strings for SelectedItem to take
            // effect.
            this.sbComboBoxCodigo.DataSource = _controlador.CarregarCodigos();
            // The logged-in company is read from the session; its Codigo is used without a null
            // check.
            DradaRix.PrototipoCriador.Interfaces.DominioProblema.IEmpresa empresaLogada = ContextoPrincipal.Principal.Sessao.ObtenhaItem<DradaRix.PrototipoCriador.Interfaces.DominioProblema.IEmpresa>(JalteTia.DominioProblema.Constantes.ConstantesSessao.ObtenhaInstancia().EmpresaLogada);
            foreach (string registro in _controlador.LayoutSellOut.ObtenhaRegsitroPorCodigo(0).Lista)
            {
                // Compares the text before the first hyphen with the company code, e.g. "15-ABC"
                // matches company 15.
                if (registro.Split('-')[0].Equals(empresaLogada.Codigo.ToString()))
                {
                    this.sbComboBoxCodigo.SelectedItem = registro;
                    // Only the first matching entry is selected; with no match, the combo keeps
                    // its default selection.
                    break;
                }
            }
        }

        //Monta os relatórios e os gera no diretório de configuração.
        private void btGerarXML_Click(object sender, EventArgs e)
        {
            MotorGeradorArquivo sellOut = new MotorGeradorArquivo(BRIREVAN.FachadaPersistencia.Utilitarios.ETipoArquivo.SabreSellOut, _controlador.LayoutSellOut);
            // Split('-')[1] sends the text after the first hyphen, e.g. "15-ABC" gives "ABC". An
            // entry without a hyphen throws here. Both calendars must hold DateTime values, and
            // the supplier selection must be an IFornecedor.
            sellOut.GerarArquivoSabreSellOut(this.sbComboBoxCodigo.ValorObjeto.ToString().Split('-')[1], (DateTime)sbCalendarioInicio.ValorObjeto, (DateTime)sbCalendarioFim.ValorObjeto, (this.sbComboBoxFornecedor.ValorObjeto as IFornecedor).Codigo.ToString());

            MotorGeradorArquivo indirectCostumer = new MotorGeradorArquivo(BRIREVAN.FachadaPersistencia.Utilitarios.ETipoArquivo.SabreIndirectCustomer, _controlador.LayoutIndirectCostumer);
            // Gets the same distributor code and dates, but passes the checkbox state in place of
            // a supplier.
            indirectCostumer.GerarArquivoSabreIndirectCustomer(this.sbComboBoxCodigo.ValorObjeto.ToString().Split('-')[1], (DateTime)sbCalendarioInicio.ValorObjeto, (DateTime)sbCalendarioFim.ValorObjeto, checkPrimeiroRelatorio.Checked);

            // Reached only if both generations return; an exception in either skips this message.
            JalteTia.Apresentacao.Gerenciadores.GerenciadorMensagem.Instancia.PubliqueMensagem("Concluído", "\t Os Arquivos Foram Gerados com Sucesso!\r\n\r\n ", JalteTia.Enumeradores.Apresentacao.EnumeradorTipoMensagem.INFORMATIVA);
        }

        /// <summary>
        /// Adds the returned list object as one item of the supplier combo, not its individual
        /// suppliers.
        /// </summary>
        public void dadosFornecedor()
        {
            IList<IFornecedor> list = this._controlador.CarregarFornecedores();
            this.sbComboBoxFornecedor.Items.Add(list);
        }

        /// <summary>
        /// Disposes the designer container, and with it the tooltip, before the base form cleans
        /// up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and positions every control and wires the button's Click to btGerarXML_Click.
        /// Layout is suspended while the controls are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormXMLGerador));
            this.sbLabel1 = new SbLabel();
            this.sbLabel2 = new SbLabel();
            this.sbComboBoxFornecedor = new SbComboBox();
            this.sbLabel3 = new SbLabel();
            this.sbCalendarioInicio = new SbCalendario();
            this.sbCalendarioFim = new SbCalendario();
            this.btGerarXML = new SbSimpleButton();
            this.panel1 = new Panel();
            this.img_logoSabre = new SbLabel();
            this.sbLabel5 = new SbLabel();
            this.sbLabel4 = new SbLabel();
            this.lbInformacao = new SbLabel();
            this.checkPrimeiroRelatorio = new CheckBox();
            this.label1 = new Label();
            this.toolTip1 = new ToolTip(this.components);
            this.sbComboBoxCodigo = new SbComboBox();
            this.sbLabel6 = new SbLabel();
            this.sbLabel7 = new SbLabel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sbLabel1
            // 
            this.sbLabel1.AutoSize = true;
            this.sbLabel1.ID = null;
            this.sbLabel1.Indice = null;
            this.sbLabel1.Limpavel = false;
            this.sbLabel1.Location = new Point(29, 144);
            this.sbLabel1.Marcado = false;
            this.sbLabel1.Name = "sbLabel1";
            this.sbLabel1.Nome = "sbLabel1";
            this.sbLabel1.Sabre.IndiceGlobalizacao = null;
            this.sbLabel1.Size = new Size(21, 13);
            this.sbLabel1.TabIndex = 0;
            this.sbLabel1.Text = "De";
            this.sbLabel1.Valor = "De";
            this.sbLabel1.ValorInteiro = 0;
            this.sbLabel1.ValorObjeto = "De";
            // 
            // sbLabel2
            // 
            this.sbLabel2.AutoSize = true;
            this.sbLabel2.ID = null;
            this.sbLabel2.Indice = null;
            this.sbLabel2.Limpavel = false;
            this.sbLabel2.Location = new Point(27, 183);
            this.sbLabel2.Marcado = false;
            this.sbLabel2.Name = "sbLabel2";
            this.sbLabel2.Nome = "sbLabel2";
            this.sbLabel2.Sabre.IndiceGlobalizacao = null;
            this.sbLabel2.Size = new Size(23, 13);
            this.sbLabel2.TabIndex = 1;
            this.sbLabel2.Text = "Até";
            this.sbLabel2.Valor = "Até";
            this.sbLabel2.ValorInteiro = 0;
            this.sbLabel2.ValorObjeto = "Até";
            // 
            // sbComboBoxFornecedor
            // 
            this.sbComboBoxFornecedor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.sbComboBoxFornecedor.Habilitavel = false;
            this.sbComboBoxFornecedor.ID = null;
            this.sbComboBoxFornecedor.Location = new Point(96, 279);
            this.sbComboBoxFornecedor.Marcado = false;
            this.sbComboBoxFornecedor.Name = "sbComboBoxFornecedor";
            this.sbComboBoxFornecedor.Nome = "sbComboBoxFornecedor";
            this.sbComboBoxFornecedor.Size = new Size(238, 21);
            this.sbComboBoxFornecedor.TabIndex = 2;
            this.toolTip1.SetToolTip(this.sbComboBoxFornecedor, "Selecione um Fornecedor");
            this.sbComboBoxFornecedor.Valor = "";
            this.sbComboBoxFornecedor.ValorBooleano = false;
            this.sbComboBoxFornecedor.ValorInteiro = -1;
            this.sbComboBoxFornecedor.ValorObjeto = null;
            // 
            // sbLabel3
            // 
            this.sbLabel3.AutoSize = true;
            this.sbLabel3.ID = null;
            this.sbLabel3.Indice = null;
            this.sbLabel3.Limpavel = false;
            this.sbLabel3.Location = new Point(32, 282);
            this.sbLabel3.Marcado = false;
            this.sbLabel3.Name = "sbLabel3";
            this.sbLabel3.Nome = "sbFornecedor";
            this.sbLabel3.Sabre.IndiceGlobalizacao = null;
            this.sbLabel3.Size = new Size(61, 13);
            this.sbLabel3.TabIndex = 3;
            this.sbLabel3.Text = "Fornecedor";
            this.toolTip1.SetToolTip(this.sbLabel3, "Fornecedor");
            this.sbLabel3.Valor = "Fornecedor";
            this.sbLabel3.ValorInteiro = 0;
            this.sbLabel3.ValorObjeto = "Fornecedor";
            // 
            // sbCalendarioInicio
            // 
            this.sbCalendarioInicio.Checked = false;
            this.sbCalendarioInicio.Format = DateTimePickerFormat.Short;
            this.sbCalendarioInicio.Habilitado = true;
            this.sbCalendarioInicio.Habilitavel = true;
            this.sbCalendarioInicio.ID = null;
            this.sbCalendarioInicio.Location = new Point(70, 138);
            this.sbCalendarioInicio.Marcado = false;
            this.sbCalendarioInicio.Name = "sbCalendarioInicio";
            this.sbCalendarioInicio.Nome = "sbCalendarioInicio";
            this.sbCalendarioInicio.Size = new Size(264, 20);
            this.sbCalendarioInicio.TabIndex = 4;
            this.toolTip1.SetToolTip(this.sbCalendarioInicio, "Selecione uma Data de Inicio");
            this.sbCalendarioInicio.Valor = "02/12/2016";
            this.sbCalendarioInicio.ValorInteiro = 0;
            this.sbCalendarioInicio.ValorObjeto = new DateTime(2016, 12, 2, 0, 0, 0, 0);
            this.sbCalendarioInicio.Value = new DateTime(2014, 4, 14, 0, 0, 0, 0);
            // 
            // sbCalendarioFim
            // 
            this.sbCalendarioFim.Checked = false;
            this.sbCalendarioFim.Format = DateTimePickerFormat.Short;
            this.sbCalendarioFim.Habilitado = true;
            this.sbCalendarioFim.Habilitavel = true;
            this.sbCalendarioFim.ID = null;
            this.sbCalendarioFim.Location = new Point(70, 176);
            this.sbCalendarioFim.Marcado = false;
            this.sbCalendarioFim.Name = "sbCalendarioFim";
            this.sbCalendarioFim.Nome = "sbCalendarioFim";
            this.sbCalendarioFim.Size = new Size(264, 20);
            this.sbCalendarioFim.TabIndex = 5;
            this.toolTip1.SetToolTip(this.sbCalendarioFim, "Selecione uma Data de Fim");
            this.sbCalendarioFim.Valor = "02/12/2016";
            this.sbCalendarioFim.ValorInteiro = 0;
            this.sbCalendarioFim.ValorObjeto = new DateTime(2016, 12, 2, 0, 0, 0, 0);
            this.sbCalendarioFim.Value = new DateTime(2014, 4, 14, 0, 0, 0, 0);
            // 
            // btGerarXML
            // 
            this.btGerarXML.ID = "7613840";
            this.btGerarXML.Limpavel = false;
            this.btGerarXML.Location = new Point(344, 308);
            this.btGerarXML.Marcado = false;
            this.btGerarXML.Name = "btGerarXML";
            this.btGerarXML.Nome = "btGerarXML";
            this.btGerarXML.Sabre.IndiceGlobalizacao = null;
            this.btGerarXML.Size = new Size(93, 36);
            this.btGerarXML.TabIndex = 6;
            this.btGerarXML.Text = "Gerar Relatorios";
            this.toolTip1.SetToolTip(this.btGerarXML, "Gerar Relatorios");
            this.btGerarXML.UseVisualStyleBackColor = true;
            this.btGerarXML.Valor = "Gerar Relatorios";
            this.btGerarXML.ValorInteiro = 0;
            this.btGerarXML.ValorObjeto = "Gerar Relatorios";
            this.btGerarXML.Click += new EventHandler(this.btGerarXML_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.img_logoSabre);
            this.panel1.Controls.Add(this.sbLabel5);
            this.panel1.Location = new Point(-1, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(452, 76);
            this.panel1.TabIndex = 7;
            // 
            // img_logoSabre
            // 
            this.img_logoSabre.ID = null;
            this.img_logoSabre.Image = BRIREVAN.CIH_WinForms.Properties.Resources.logotipoSabreSistema;
            this.img_logoSabre.Indice = null;
            this.img_logoSabre.Limpavel = false;
            this.img_logoSabre.Location = new Point(388, 9);
            this.img_logoSabre.Marcado = false;
            this.img_logoSabre.Name = "img_logoSabre";
            this.img_logoSabre.Nome = "sbLabel6";
            this.img_logoSabre.Sabre.IndiceGlobalizacao = null;
            this.img_logoSabre.Size = new Size(61, 56);
            this.img_logoSabre.TabIndex = 1;
            this.toolTip1.SetToolTip(this.img_logoSabre, "Nimbo Software");
            this.img_logoSabre.Valor = "";
            this.img_logoSabre.ValorInteiro = 0;
            this.img_logoSabre.ValorObjeto = "";
            // 
            // sbLabel5
            // 
            this.sbLabel5.ID = null;
            this.sbLabel5.Indice = null;
            this.sbLabel5.Limpavel = false;
            this.sbLabel5.Location = new Point(3, 9);
            this.sbLabel5.Marcado = false;
            this.sbLabel5.Name = "sbLabel5";
            this.sbLabel5.Nome = "sbInformativo";
            this.sbLabel5.Sabre.IndiceGlobalizacao = null;
            this.sbLabel5.Size = new Size(341, 45);
            this.sbLabel5.TabIndex = 0;
            this.sbLabel5.Text = "Seja Bem-vindo ao Gerador de Relatorios da Nimbo Software, Para gerar os Relatorios, informe o periodo e o Fornecedor no qual deseja que os relatorios sejam gerados.";
            this.sbLabel5.Valor = "Seja Bem-vindo ao Gerador de Relatorios da Nimbo Software, Para gerar os Relatorios, informe o periodo e o Fornecedor no qual deseja que os relatorios sejam gerados.";
            this.sbLabel5.ValorInteiro = 0;
            this.sbLabel5.ValorObjeto = "Seja Bem-vindo ao Gerador de Relatorios da Nimbo Software, Para gerar os Relatorios, informe o periodo e o Fornecedor no qual deseja que os relatorios sejam gerados.";
            // 
            // sbLabel4
            // 
            this.sbLabel4.AutoSize = true;
            this.sbLabel4.BackColor = SystemColors.Control;
            this.sbLabel4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.sbLabel4.ForeColor = Color.Black;
            this.sbLabel4.ID = null;
            this.sbLabel4.Indice = null;
            this.sbLabel4.Limpavel = false;
            this.sbLabel4.Location = new Point(32, 111);
            this.sbLabel4.Marcado = false;
            this.sbLabel4.Name = "sbLabel4";
            this.sbLabel4.Nome = "sbLabel4";
            this.sbLabel4.Sabre.IndiceGlobalizacao = null;
            this.sbLabel4.Size = new Size(377, 13);
            this.sbLabel4.TabIndex = 8;
            this.sbLabel4.Text = "Informe o Periodo no qual deseja que os relatorios sejam gerados";
            this.sbLabel4.Valor = "Informe o Periodo no qual deseja que os relatorios sejam gerados";
            this.sbLabel4.ValorInteiro = 0;
            this.sbLabel4.ValorObjeto = "Informe o Periodo no qual deseja que os relatorios sejam gerados";
            // 
            // lbInformacao
            // 
            this.lbInformacao.AutoSize = true;
            this.lbInformacao.BackColor = SystemColors.Control;
            this.lbInformacao.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbInformacao.ForeColor = Color.Black;
            this.lbInformacao.ID = null;
            this.lbInformacao.Indice = null;
            this.lbInformacao.Limpavel = false;
            this.lbInformacao.Location = new Point(32, 263);
            this.lbInformacao.Marcado = false;
            this.lbInformacao.Name = "lbInformacao";
            this.lbInformacao.Nome = "sbLabel4";
            this.lbInformacao.Sabre.IndiceGlobalizacao = null;
            this.lbInformacao.Size = new Size(199, 13);
            this.lbInformacao.TabIndex = 9;
            this.lbInformacao.Text = "Selecione o Fornecedor Desejado";
            this.lbInformacao.Valor = "Selecione o Fornecedor Desejado";
            this.lbInformacao.ValorInteiro = 0;
            this.lbInformacao.ValorObjeto = "Selecione o Fornecedor Desejado";
            // 
            // checkPrimeiroRelatorio
            // 
            this.checkPrimeiroRelatorio.AutoSize = true;
            this.checkPrimeiroRelatorio.Location = new Point(12, 327);
            this.checkPrimeiroRelatorio.Name = "checkPrimeiroRelatorio";
            this.checkPrimeiroRelatorio.Size = new Size(108, 17);
            this.checkPrimeiroRelatorio.TabIndex = 10;
            this.checkPrimeiroRelatorio.Text = "Primeiro Relatório";
            this.toolTip1.SetToolTip(this.checkPrimeiroRelatorio, "Marque Somente, se for a gerar o Relatorio pela primeira vez");
            this.checkPrimeiroRelatorio.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = SystemColors.Control;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(9, 308);
            this.label1.Name = "label1";
            this.label1.Size = new Size(317, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Marque somente, se for a primeira geração de relatorio";
            // 
            // sbComboBoxCodigo
            // 
            this.sbComboBoxCodigo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.sbComboBoxCodigo.FormattingEnabled = true;
            this.sbComboBoxCodigo.Habilitavel = true;
            this.sbComboBoxCodigo.ID = null;
            this.sbComboBoxCodigo.Location = new Point(96, 237);
            this.sbComboBoxCodigo.Marcado = false;
            this.sbComboBoxCodigo.Name = "sbComboBoxCodigo";
            this.sbComboBoxCodigo.Nome = "sbComboBoxCodigo";
            this.sbComboBoxCodigo.Size = new Size(238, 21);
            this.sbComboBoxCodigo.TabIndex = 12;
            this.sbComboBoxCodigo.Valor = "";
            this.sbComboBoxCodigo.ValorBooleano = false;
            this.sbComboBoxCodigo.ValorInteiro = -1;
            this.sbComboBoxCodigo.ValorObjeto = null;
            // 
            // sbLabel6
            // 
            this.sbLabel6.AutoSize = true;
            this.sbLabel6.ID = null;
            this.sbLabel6.Indice = null;
            this.sbLabel6.Limpavel = false;
            this.sbLabel6.Location = new Point(32, 240);
            this.sbLabel6.Marcado = false;
            this.sbLabel6.Name = "sbLabel6";
            this.sbLabel6.Nome = "sbLabel6";
            this.sbLabel6.Sabre.IndiceGlobalizacao = null;
            this.sbLabel6.Size = new Size(40, 13);
            this.sbLabel6.TabIndex = 13;
            this.sbLabel6.Text = "Código";
            this.sbLabel6.Valor = "Código";
            this.sbLabel6.ValorInteiro = 0;
            this.sbLabel6.ValorObjeto = "Código";
            // 
            // sbLabel7
            // 
            this.sbLabel7.AutoSize = true;
            this.sbLabel7.BackColor = SystemColors.Control;
            this.sbLabel7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.sbLabel7.ForeColor = Color.Black;
            this.sbLabel7.ID = null;
            this.sbLabel7.Indice = null;
            this.sbLabel7.Limpavel = false;
            this.sbLabel7.Location = new Point(32, 221);
            this.sbLabel7.Marcado = false;
            this.sbLabel7.Name = "sbLabel7";
            this.sbLabel7.Nome = "sbLabel4";
            this.sbLabel7.Sabre.IndiceGlobalizacao = null;
            this.sbLabel7.Size = new Size(203, 13);
            this.sbLabel7.TabIndex = 14;
            this.sbLabel7.Text = "Selecione o Código do Distribuidor";
            this.sbLabel7.Valor = "Selecione o Código do Distribuidor";
            this.sbLabel7.ValorInteiro = 0;
            this.sbLabel7.ValorObjeto = "Selecione o Código do Distribuidor";
            // 
            // FormXMLGerador
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(449, 356);
            this.Controls.Add(this.sbLabel7);
            this.Controls.Add(this.sbLabel6);
            this.Controls.Add(this.sbComboBoxCodigo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkPrimeiroRelatorio);
            this.Controls.Add(this.lbInformacao);
            this.Controls.Add(this.sbLabel4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btGerarXML);
            this.Controls.Add(this.sbCalendarioFim);
            this.Controls.Add(this.sbCalendarioInicio);
            this.Controls.Add(this.sbLabel3);
            this.Controls.Add(this.sbComboBoxFornecedor);
            this.Controls.Add(this.sbLabel2);
            this.Controls.Add(this.sbLabel1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormXMLGerador";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Gerador Relatorio Sell Out e Indirect Customer";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}

}
