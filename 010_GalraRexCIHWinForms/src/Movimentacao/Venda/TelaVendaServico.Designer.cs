using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalraRex.CIH_WinForms.Movimentacao.Venda
{
    public class TelaVendaServico : JalteTia.Apresentacao.Win.FormBaseWin, Controle.Interfaces.CIH.Movimentacao.Venda.ITelaServico, JalteTia.Apresentacao.Interfaces.ITela
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public TelaVendaServico()
        {
            InitializeComponent();
            _controlador = Controle.Criadores.CriadorControladorTela.CrieControladorTelaServico(this);
            ucGridServicos1.ControladorTelaServico = _controlador;
            PrepareAutoCompleteServico();
            PrepareAutoCompleteCliente();
            PrepareAutoCompleteFormaFaturamento();
            PrepareAutoCompleteVendedor();
            PrepareToolBar();
        }

        public Int64 CodigoVendedorSelecionado
        {
            get { return ObtenhaCodigoAutoComplete(autoCompleteVendedor); }
        }

        private void PrepareAutoComplete(CIH_WinForms.Controles.AutoComplete ac)
        {
            ac.MaximoItensAutoComplete = 5;
            ac.MinimoCaracteresAutoComplete = 1;
            ac.BuscarPorCampoIdentificadorQuandoValorNumerico = true;
        }

        private void PrepareAutoCompleteCliente()
        {
            autoCompleteCliente.NomeTabelaBanco = PrototipoCriador.Uteis.Utilitários.CampoAutoCompleteUtil.GetTabelaCliente();
            autoCompleteCliente.CamposAutoComplete = PrototipoCriador.Uteis.Utilitários.CampoAutoCompleteUtil.GetCamposAutoCompleteCliente();
            PrepareAutoComplete(autoCompleteCliente);
        }

        private void PrepareAutoCompleteServico()
        {
            autoCompleteServico.NomeTabelaBanco = PrototipoCriador.Uteis.Utilitários.CampoAutoCompleteUtil.GetTabelaProdutoServico();
            autoCompleteServico.CamposAutoComplete = PrototipoCriador.Uteis.Utilitários.CampoAutoCompleteUtil.GetCamposAutoCompleteServico();
            PrepareAutoComplete(autoCompleteServico);
        }

        private void PrepareAutoCompleteFormaFaturamento()
        {
            autoCompleteFormaFaturamento.NomeTabelaBanco = PrototipoCriador.Uteis.Utilitários.CampoAutoCompleteUtil.GetTabelaFormaFaturamento();
            autoCompleteFormaFaturamento.CamposAutoComplete = PrototipoCriador.Uteis.Utilitários.CampoAutoCompleteUtil.GetCamposAutoCompleteFormaFaturamento();
            PrepareAutoComplete(autoCompleteFormaFaturamento);
        }

        private void PrepareAutoCompleteVendedor()
        {
            autoCompleteVendedor.NomeTabelaBanco = PrototipoCriador.Uteis.Utilitários.CampoAutoCompleteUtil.GetTabelaVendedor();
            autoCompleteVendedor.CamposAutoComplete = PrototipoCriador.Uteis.Utilitários.CampoAutoCompleteUtil.GetCamposAutoCompleteVendedor();
            PrepareAutoComplete(autoCompleteVendedor);
        }

        private Int64 ObtenhaCodigoAutoComplete(CIH_WinForms.Controles.AutoComplete ac)
        {
            try
            {
                return Int64.Parse(ac.CodigoItemSelecionado);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        private void autoCompleteFormaFaturamento_EnterKeyPressed(object sender, EventArgs e)
        {
            ApresenteAliquotas();
        }

        private void ucGridServicos1_ValorTotalAlterado(object sender, EventArgs e)
        {
            PreenchaValoresTotais();
            ApresenteAliquotas();
        }

        private void btAdicionarServico_Click(object sender, EventArgs e)
        {
            if (autoCompleteServico.CodigoItemSelecionado.Equals(""))
                JalteTia.Apresentacao.Gerenciadores.GerenciadorMensagem.Instancia.PubliqueMensagem ("Orbis", "Nenhum serviço selecionado", JalteTia.Enumeradores.Apresentacao.EnumeradorTipoMensagem.ADVERTENCIA);
            else
            {   
                ucGridServicos1.AdicioneItemNaGrid(autoCompleteServico.CodigoItemSelecionado);
                ApresenteAliquotas();
                autoCompleteServico.Limpar();
            }
        }

        private void autoCompleteServico_EnterKeyPressed(object sender, EventArgs e)
        {
            btAdicionarServico_Click(sender, e);
        }

        private void btAbrirTelaPesquisaVendedor_Click(object sender, EventArgs e)
        {
            var cadastroTelaPesquisa = new CIH_WinForms.Papel.PesquisaVendedor();
            var vendedor = _controlador.PesquiseVendedor(cadastroTelaPesquisa);
            if (vendedor != null)
            {
                autoCompleteVendedor.TextoAutoComplete = vendedor.Nome;
                autoCompleteVendedor.CodigoItemSelecionado = vendedor.Codigo.ToString();
            }
        }

        private void btAbrirTelaPesquisaCliente_Click(object sender, EventArgs e)
        {
            var cadastroTelaPesquisa = new CIH_WinForms.Papel.PesquisaClienteLegado();
            var clienteLegado = _controlador.PesquiseCliente(cadastroTelaPesquisa);
            if (clienteLegado != null)
            {
                autoCompleteCliente.TextoAutoComplete = clienteLegado.RazaoSocial;
                autoCompleteCliente.CodigoItemSelecionado = clienteLegado.Codigo.ToString();
            }
        }

        private void btRemoverServico_Click(object sender, EventArgs e)
        {
            ucGridServicos1.RemoverItemSelecionado();
        }

        private void btAbrirTelaPesquisaServico_Click(object sender, EventArgs e)
        {
            var cadastroTelaPesquisa = new CIH_WinForms.Logistica.PesquisaServico();
            var servicoGrade = _controlador.PesquisarServico(cadastroTelaPesquisa);
            ucGridServicos1.AdicioneItemNaGrid(servicoGrade);
        }

        private void btAbrirTelaPesquisaFormaFaturamento_Click(object sender, EventArgs e)
        {
            var cadastroTelaPesquisa = new CIH_WinForms.Logistica.PesquisaFormaFaturamento();
            var formaFaturamentoGrade = _controlador.PesquisarFormaFaturamento(cadastroTelaPesquisa);
            if (formaFaturamentoGrade != null)
            {
                autoCompleteFormaFaturamento.TextoAutoComplete = formaFaturamentoGrade.Descricao;
                autoCompleteFormaFaturamento.CodigoItemSelecionado = formaFaturamentoGrade.Codigo.ToString();
                ApresenteAliquotas();
            }
        }

        private void PrepareToolBar()
        {
            sbPainelDeTrabalho1.BtnEditar.Visible = false;
            sbPainelDeTrabalho1.BtnCancelar.Visible = false;
        }
        #region ITelaServico
        public Controle.Interfaces.CIH.Movimentacao.IPesquisaNotaFiscal ObtenhaTelaPesquisaNotaFiscal()
        {
            return new CIH_WinForms.Movimentacao.Venda.PesquisaNotaFiscal();
        }

        public void LimparAutoCompletes()
        {
            foreach (var item in sbPainelDeTrabalho1.Controls)
            {
                if (item is CIH_WinForms.Controles.AutoComplete)
                    (item as CIH_WinForms.Controles.AutoComplete).TextoAutoComplete = "";
            }
        }

        public void LimparGridServicos()
        {
            ucGridServicos1.Limpar();
        }
        #endregion

        #region ITelaVendaServico
        public IDictionary<string, PrototipoCriador.Interfaces.DominioProblema.IServicoGrade> Servicos
        {
            get { return ucGridServicos1.ServicosLancados; }
        }

        public long CodigoClienteSelecionado
        {
            get { return ObtenhaCodigoAutoComplete(autoCompleteCliente); }
        }

        public long CodigoFormaFaturamentoSelecionado
        {
            get { return ObtenhaCodigoAutoComplete(autoCompleteFormaFaturamento); }
        }

        #endregion


        private readonly GalraRex.Controle.Interfaces.Controladores.Movimentacao.Venda.IControladorTelaServico _controlador;

        private void ApresenteAliquotas()
        {
            _controlador.PreenchaAliquotasPropriedadeTributacao();
        }

        private void PreenchaValoresTotais()
        {
            lbValorTotal.Text = ucGridServicos1.ValorTotal.ToString("C");
            lbQtdTotal.Text = ucGridServicos1.QuantidadeTotal.ToString();            
        }

        private void sbPainelDeTrabalho1_ToolStripBase_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }
       
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelaVendaServico));
            this.sbPainelDeTrabalho1 = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbPainelDeTrabalho();
            this.btAbrirTelaPesquisaVendedor = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.autoCompleteVendedor = new CIH_WinForms.Controles.AutoComplete();
            this.autoCompleteCliente = new CIH_WinForms.Controles.AutoComplete();
            this.autoCompleteFormaFaturamento = new CIH_WinForms.Controles.AutoComplete();
            this.autoCompleteServico = new CIH_WinForms.Controles.AutoComplete();
            this.btAbrirTelaPesquisaFormaFaturamento = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.lbQtdTotal = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.ucGridServicos1 = new GalraRex.CIH_WinForms.Movimentacao.Venda.ucGridServicos();
            this.label21 = new System.Windows.Forms.Label();
            this.pnl2 = new System.Windows.Forms.Panel();
            this.lbValorIss = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.label13 = new System.Windows.Forms.Label();
            this.lbValorPis = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.label7 = new System.Windows.Forms.Label();
            this.lbValorCofins = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lbValorTotal = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbSerieNota = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.lbNumeroNota = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btAbrirTelaPesquisaCliente = new System.Windows.Forms.Button();
            this.btAbrirTelaPesquisaServico = new System.Windows.Forms.Button();
            this.btAdicionarServico = new System.Windows.Forms.Button();
            this.btRemoverServico = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbAliquotaIrrf = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.label16 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lbAliquotaPis = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.label14 = new System.Windows.Forms.Label();
            this.lbAliquotaIss = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.label12 = new System.Windows.Forms.Label();
            this.lbAliquotaCofins = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.lbValorIrrf = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtObservacoes = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.lbDescontos = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.label9 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.sbLabel1 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbPainelDeTrabalho1.SuspendLayout();
            this.pnl2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sbPainelDeTrabalho1
            // 
            this.sbPainelDeTrabalho1.Bloqueavel = true;
            this.sbPainelDeTrabalho1.Controls.Add(this.button1);
            this.sbPainelDeTrabalho1.Controls.Add(this.comboBox1);
            this.sbPainelDeTrabalho1.Controls.Add(this.sbLabel1);
            this.sbPainelDeTrabalho1.Controls.Add(this.txtObservacoes);
            this.sbPainelDeTrabalho1.Controls.Add(this.label18);
            this.sbPainelDeTrabalho1.Controls.Add(this.btAbrirTelaPesquisaVendedor);
            this.sbPainelDeTrabalho1.Controls.Add(this.label15);
            this.sbPainelDeTrabalho1.Controls.Add(this.autoCompleteVendedor);
            this.sbPainelDeTrabalho1.Controls.Add(this.autoCompleteCliente);
            this.sbPainelDeTrabalho1.Controls.Add(this.autoCompleteFormaFaturamento);
            this.sbPainelDeTrabalho1.Controls.Add(this.autoCompleteServico);
            this.sbPainelDeTrabalho1.Controls.Add(this.btAbrirTelaPesquisaFormaFaturamento);
            this.sbPainelDeTrabalho1.Controls.Add(this.label6);
            this.sbPainelDeTrabalho1.Controls.Add(this.lbQtdTotal);
            this.sbPainelDeTrabalho1.Controls.Add(this.ucGridServicos1);
            this.sbPainelDeTrabalho1.Controls.Add(this.label21);
            this.sbPainelDeTrabalho1.Controls.Add(this.pnl2);
            this.sbPainelDeTrabalho1.Controls.Add(this.panel2);
            this.sbPainelDeTrabalho1.Controls.Add(this.btAbrirTelaPesquisaCliente);
            this.sbPainelDeTrabalho1.Controls.Add(this.btAbrirTelaPesquisaServico);
            this.sbPainelDeTrabalho1.Controls.Add(this.btAdicionarServico);
            this.sbPainelDeTrabalho1.Controls.Add(this.btRemoverServico);
            this.sbPainelDeTrabalho1.Controls.Add(this.label2);
            this.sbPainelDeTrabalho1.Controls.Add(this.label1);
            this.sbPainelDeTrabalho1.Controls.Add(this.panel1);
            this.sbPainelDeTrabalho1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbPainelDeTrabalho1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbPainelDeTrabalho1.ID = "44414848";
            this.sbPainelDeTrabalho1.Limpavel = false;
            this.sbPainelDeTrabalho1.Location = new System.Drawing.Point(0, 0);
            this.sbPainelDeTrabalho1.Marcado = false;
            this.sbPainelDeTrabalho1.Name = "sbPainelDeTrabalho1";
            this.sbPainelDeTrabalho1.Nome = "sbPainelDeTrabalho1";
            this.sbPainelDeTrabalho1.Size = new System.Drawing.Size(790, 605);
            this.sbPainelDeTrabalho1.TabIndex = 17;
            this.sbPainelDeTrabalho1.ToolStripBase.DefaultDropDownDirection = System.Windows.Forms.ToolStripDropDownDirection.BelowRight;
            // 
            // sbPainelDeTrabalho1.ToolStripBase
            // 
            this.sbPainelDeTrabalho1.ToolStripBase.Location = new System.Drawing.Point(0, 0);
            this.sbPainelDeTrabalho1.ToolStripBase.Name = "_toolStripBase";
            this.sbPainelDeTrabalho1.ToolStripBase.Size = new System.Drawing.Size(790, 55);
            this.sbPainelDeTrabalho1.ToolStripBase.TabIndex = 0;
            this.sbPainelDeTrabalho1.ToolStripBase.Text = "toolStrip1";
            this.sbPainelDeTrabalho1.ToolStripBase.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.sbPainelDeTrabalho1_ToolStripBase_ItemClicked);
            this.sbPainelDeTrabalho1.Valor = "";
            this.sbPainelDeTrabalho1.ValorInteiro = 0;
            this.sbPainelDeTrabalho1.ValorObjeto = "";
            // 
            // btAbrirTelaPesquisaVendedor
            // 
            this.btAbrirTelaPesquisaVendedor.Image = global::GalraRex.CIH_WinForms.Properties.Resources.Ajuda;
            this.btAbrirTelaPesquisaVendedor.Location = new System.Drawing.Point(462, 88);
            this.btAbrirTelaPesquisaVendedor.Name = "btAbrirTelaPesquisaVendedor";
            this.btAbrirTelaPesquisaVendedor.Size = new System.Drawing.Size(26, 26);
            this.btAbrirTelaPesquisaVendedor.TabIndex = 40;
            this.btAbrirTelaPesquisaVendedor.UseVisualStyleBackColor = true;
            this.btAbrirTelaPesquisaVendedor.Click += new System.EventHandler(this.btAbrirTelaPesquisaVendedor_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 77);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(67, 13);
            this.label15.TabIndex = 39;
            this.label15.Text = "Vendedor:";
            // 
            // autoCompleteVendedor
            // 
            this.autoCompleteVendedor.AutoSize = true;
            this.autoCompleteVendedor.BuscarPorCampoIdentificadorQuandoValorNumerico = false;
            this.autoCompleteVendedor.CodigoItemSelecionado = null;
            this.autoCompleteVendedor.Location = new System.Drawing.Point(15, 93);
            this.autoCompleteVendedor.MinimoCaracteresAutoComplete = 0;
            this.autoCompleteVendedor.Name = "autoCompleteVendedor";
            this.autoCompleteVendedor.Size = new System.Drawing.Size(441, 21);
            this.autoCompleteVendedor.TabIndex = 38;
            this.autoCompleteVendedor.TextoAutoComplete = "";
            // 
            // autoCompleteCliente
            // 
            this.autoCompleteCliente.AutoSize = true;
            this.autoCompleteCliente.BuscarPorCampoIdentificadorQuandoValorNumerico = false;
            this.autoCompleteCliente.CodigoItemSelecionado = null;
            this.autoCompleteCliente.Location = new System.Drawing.Point(15, 140);
            this.autoCompleteCliente.MinimoCaracteresAutoComplete = 0;
            this.autoCompleteCliente.Name = "autoCompleteCliente";
            this.autoCompleteCliente.Size = new System.Drawing.Size(441, 21);
            this.autoCompleteCliente.TabIndex = 1;
            this.autoCompleteCliente.TextoAutoComplete = "";
            // 
            // autoCompleteFormaFaturamento
            // 
            this.autoCompleteFormaFaturamento.AutoSize = true;
            this.autoCompleteFormaFaturamento.BuscarPorCampoIdentificadorQuandoValorNumerico = false;
            this.autoCompleteFormaFaturamento.CodigoItemSelecionado = null;
            this.autoCompleteFormaFaturamento.Location = new System.Drawing.Point(15, 183);
            this.autoCompleteFormaFaturamento.MinimoCaracteresAutoComplete = 0;
            this.autoCompleteFormaFaturamento.Name = "autoCompleteFormaFaturamento";
            this.autoCompleteFormaFaturamento.Size = new System.Drawing.Size(441, 23);
            this.autoCompleteFormaFaturamento.TabIndex = 2;
            this.autoCompleteFormaFaturamento.TextoAutoComplete = "";
            this.autoCompleteFormaFaturamento.EnterKeyPressed += new System.EventHandler(this.autoCompleteFormaFaturamento_EnterKeyPressed);
            // 
            // autoCompleteServico
            // 
            this.autoCompleteServico.AutoSize = true;
            this.autoCompleteServico.BuscarPorCampoIdentificadorQuandoValorNumerico = false;
            this.autoCompleteServico.CodigoItemSelecionado = null;
            this.autoCompleteServico.Location = new System.Drawing.Point(15, 269);
            this.autoCompleteServico.MinimoCaracteresAutoComplete = 0;
            this.autoCompleteServico.Name = "autoCompleteServico";
            this.autoCompleteServico.Size = new System.Drawing.Size(441, 21);
            this.autoCompleteServico.TabIndex = 3;
            this.autoCompleteServico.TextoAutoComplete = "";
            this.autoCompleteServico.EnterKeyPressed += new System.EventHandler(this.autoCompleteServico_EnterKeyPressed);
            // 
            // btAbrirTelaPesquisaFormaFaturamento
            // 
            this.btAbrirTelaPesquisaFormaFaturamento.Image = global::GalraRex.CIH_WinForms.Properties.Resources.Ajuda;
            this.btAbrirTelaPesquisaFormaFaturamento.Location = new System.Drawing.Point(462, 180);
            this.btAbrirTelaPesquisaFormaFaturamento.Name = "btAbrirTelaPesquisaFormaFaturamento";
            this.btAbrirTelaPesquisaFormaFaturamento.Size = new System.Drawing.Size(26, 26);
            this.btAbrirTelaPesquisaFormaFaturamento.TabIndex = 34;
            this.btAbrirTelaPesquisaFormaFaturamento.UseVisualStyleBackColor = true;
            this.btAbrirTelaPesquisaFormaFaturamento.Click += new System.EventHandler(this.btAbrirTelaPesquisaFormaFaturamento_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 168);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(140, 13);
            this.label6.TabIndex = 33;
            this.label6.Text = "Forma de faturamento:";
            // 
            // lbQtdTotal
            // 
            this.lbQtdTotal.BackColor = System.Drawing.Color.Gainsboro;
            this.lbQtdTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbQtdTotal.ForeColor = System.Drawing.Color.Black;
            this.lbQtdTotal.ID = null;
            this.lbQtdTotal.Indice = null;
            this.lbQtdTotal.Limpavel = false;
            this.lbQtdTotal.Location = new System.Drawing.Point(14, 567);
            this.lbQtdTotal.Marcado = false;
            this.lbQtdTotal.Name = "lbQtdTotal";
            this.lbQtdTotal.Nome = "lbQtdTotal";
            this.lbQtdTotal.Sabre.IndiceGlobalizacao = null;
            this.lbQtdTotal.Size = new System.Drawing.Size(44, 13);
            this.lbQtdTotal.TabIndex = 11;
            this.lbQtdTotal.Text = "0";
            this.lbQtdTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbQtdTotal.Valor = "0";
            this.lbQtdTotal.ValorInteiro = 0;
            this.lbQtdTotal.ValorObjeto = "0";
            // 
            // ucGridServicos1
            // 
            this.ucGridServicos1.Location = new System.Drawing.Point(12, 401);
            this.ucGridServicos1.Name = "ucGridServicos1";
            this.ucGridServicos1.QuantidadeTotal = 0;
            this.ucGridServicos1.Size = new System.Drawing.Size(771, 160);
            this.ucGridServicos1.TabIndex = 31;
            this.ucGridServicos1.ValorTotal = 0D;
            this.ucGridServicos1.ValorTotalAlterado += new System.EventHandler(this.ucGridServicos1_ValorTotalAlterado);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(64, 567);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(119, 13);
            this.label21.TabIndex = 10;
            this.label21.Text = "item(ns) lançado(s)";
            // 
            // pnl2
            // 
            this.pnl2.BackColor = System.Drawing.SystemColors.Control;
            this.pnl2.Controls.Add(this.lbDescontos);
            this.pnl2.Controls.Add(this.label9);
            this.pnl2.Controls.Add(this.lbValorIrrf);
            this.pnl2.Controls.Add(this.label17);
            this.pnl2.Controls.Add(this.lbValorIss);
            this.pnl2.Controls.Add(this.label13);
            this.pnl2.Controls.Add(this.lbValorPis);
            this.pnl2.Controls.Add(this.label7);
            this.pnl2.Controls.Add(this.lbValorCofins);
            this.pnl2.Controls.Add(this.label10);
            this.pnl2.Controls.Add(this.label11);
            this.pnl2.Controls.Add(this.lbValorTotal);
            this.pnl2.Controls.Add(this.label19);
            this.pnl2.Location = new System.Drawing.Point(537, 124);
            this.pnl2.Name = "pnl2";
            this.pnl2.Size = new System.Drawing.Size(243, 167);
            this.pnl2.TabIndex = 30;
            // 
            // lbValorIss
            // 
            this.lbValorIss.BackColor = System.Drawing.Color.Gainsboro;
            this.lbValorIss.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbValorIss.ForeColor = System.Drawing.Color.Black;
            this.lbValorIss.ID = null;
            this.lbValorIss.Indice = null;
            this.lbValorIss.Limpavel = false;
            this.lbValorIss.Location = new System.Drawing.Point(111, 81);
            this.lbValorIss.Marcado = false;
            this.lbValorIss.Name = "lbValorIss";
            this.lbValorIss.Nome = "lbValorCofins";
            this.lbValorIss.Sabre.IndiceGlobalizacao = null;
            this.lbValorIss.Size = new System.Drawing.Size(113, 13);
            this.lbValorIss.TabIndex = 24;
            this.lbValorIss.Text = "R$ 0,00";
            this.lbValorIss.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbValorIss.Valor = "R$ 0,00";
            this.lbValorIss.ValorInteiro = 0;
            this.lbValorIss.ValorObjeto = "R$ 0,00";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 81);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(67, 13);
            this.label13.TabIndex = 23;
            this.label13.Text = "Valor ISS:";
            // 
            // lbValorPis
            // 
            this.lbValorPis.BackColor = System.Drawing.Color.Gainsboro;
            this.lbValorPis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbValorPis.ForeColor = System.Drawing.Color.Black;
            this.lbValorPis.ID = null;
            this.lbValorPis.Indice = null;
            this.lbValorPis.Limpavel = false;
            this.lbValorPis.Location = new System.Drawing.Point(111, 63);
            this.lbValorPis.Marcado = false;
            this.lbValorPis.Name = "lbValorPis";
            this.lbValorPis.Nome = "lbValorCofins";
            this.lbValorPis.Sabre.IndiceGlobalizacao = null;
            this.lbValorPis.Size = new System.Drawing.Size(113, 13);
            this.lbValorPis.TabIndex = 22;
            this.lbValorPis.Text = "R$ 0,00";
            this.lbValorPis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbValorPis.Valor = "R$ 0,00";
            this.lbValorPis.ValorInteiro = 0;
            this.lbValorPis.ValorObjeto = "R$ 0,00";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 63);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 13);
            this.label7.TabIndex = 21;
            this.label7.Text = "Valor PIS:";
            // 
            // lbValorCofins
            // 
            this.lbValorCofins.BackColor = System.Drawing.Color.Gainsboro;
            this.lbValorCofins.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbValorCofins.ForeColor = System.Drawing.Color.Black;
            this.lbValorCofins.ID = null;
            this.lbValorCofins.Indice = null;
            this.lbValorCofins.Limpavel = false;
            this.lbValorCofins.Location = new System.Drawing.Point(111, 44);
            this.lbValorCofins.Marcado = false;
            this.lbValorCofins.Name = "lbValorCofins";
            this.lbValorCofins.Nome = "lbValorCofins";
            this.lbValorCofins.Sabre.IndiceGlobalizacao = null;
            this.lbValorCofins.Size = new System.Drawing.Size(113, 13);
            this.lbValorCofins.TabIndex = 20;
            this.lbValorCofins.Text = "R$ 0,00";
            this.lbValorCofins.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbValorCofins.Valor = "R$ 0,00";
            this.lbValorCofins.ValorInteiro = 0;
            this.lbValorCofins.ValorObjeto = "R$ 0,00";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 44);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(91, 13);
            this.label10.TabIndex = 19;
            this.label10.Text = "Valor COFINS:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label11.Location = new System.Drawing.Point(10, 12);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(121, 13);
            this.label11.TabIndex = 18;
            this.label11.Text = "Totais da nota fiscal";
            // 
            // lbValorTotal
            // 
            this.lbValorTotal.BackColor = System.Drawing.Color.Gainsboro;
            this.lbValorTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbValorTotal.ForeColor = System.Drawing.Color.Black;
            this.lbValorTotal.Location = new System.Drawing.Point(111, 145);
            this.lbValorTotal.Name = "lbValorTotal";
            this.lbValorTotal.Size = new System.Drawing.Size(113, 13);
            this.lbValorTotal.TabIndex = 13;
            this.lbValorTotal.Text = "R$ 0,00";
            this.lbValorTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(10, 145);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(74, 13);
            this.label19.TabIndex = 12;
            this.label19.Text = "Valor Total:";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.lbSerieNota);
            this.panel2.Controls.Add(this.lbNumeroNota);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Location = new System.Drawing.Point(537, 70);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(243, 44);
            this.panel2.TabIndex = 29;
            // 
            // lbSerieNota
            // 
            this.lbSerieNota.BackColor = System.Drawing.Color.Gainsboro;
            this.lbSerieNota.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSerieNota.ForeColor = System.Drawing.Color.Black;
            this.lbSerieNota.ID = null;
            this.lbSerieNota.Indice = null;
            this.lbSerieNota.Limpavel = false;
            this.lbSerieNota.Location = new System.Drawing.Point(124, 26);
            this.lbSerieNota.Marcado = false;
            this.lbSerieNota.Name = "lbSerieNota";
            this.lbSerieNota.Nome = "lbSerieNota";
            this.lbSerieNota.Sabre.IndiceGlobalizacao = null;
            this.lbSerieNota.Size = new System.Drawing.Size(92, 14);
            this.lbSerieNota.TabIndex = 22;
            this.lbSerieNota.Text = "12345678";
            this.lbSerieNota.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSerieNota.Valor = "12345678";
            this.lbSerieNota.ValorInteiro = 0;
            this.lbSerieNota.ValorObjeto = "12345678";
            // 
            // lbNumeroNota
            // 
            this.lbNumeroNota.BackColor = System.Drawing.Color.Gainsboro;
            this.lbNumeroNota.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNumeroNota.ForeColor = System.Drawing.Color.Black;
            this.lbNumeroNota.ID = null;
            this.lbNumeroNota.Indice = null;
            this.lbNumeroNota.Limpavel = false;
            this.lbNumeroNota.Location = new System.Drawing.Point(124, 7);
            this.lbNumeroNota.Marcado = false;
            this.lbNumeroNota.Name = "lbNumeroNota";
            this.lbNumeroNota.Nome = "lbNumeroNota";
            this.lbNumeroNota.Sabre.IndiceGlobalizacao = null;
            this.lbNumeroNota.Size = new System.Drawing.Size(92, 13);
            this.lbNumeroNota.TabIndex = 21;
            this.lbNumeroNota.Text = "12345678";
            this.lbNumeroNota.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbNumeroNota.Valor = "12345678";
            this.lbNumeroNota.ValorInteiro = 0;
            this.lbNumeroNota.ValorObjeto = "12345678";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 13);
            this.label5.TabIndex = 20;
            this.label5.Text = "Nº série da nota:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "Nº da nota:";
            // 
            // btAbrirTelaPesquisaCliente
            // 
            this.btAbrirTelaPesquisaCliente.Image = global::GalraRex.CIH_WinForms.Properties.Resources.Ajuda;
            this.btAbrirTelaPesquisaCliente.Location = new System.Drawing.Point(462, 136);
            this.btAbrirTelaPesquisaCliente.Name = "btAbrirTelaPesquisaCliente";
            this.btAbrirTelaPesquisaCliente.Size = new System.Drawing.Size(26, 26);
            this.btAbrirTelaPesquisaCliente.TabIndex = 25;
            this.btAbrirTelaPesquisaCliente.UseVisualStyleBackColor = true;
            this.btAbrirTelaPesquisaCliente.Click += new System.EventHandler(this.btAbrirTelaPesquisaCliente_Click);
            // 
            // btAbrirTelaPesquisaServico
            // 
            this.btAbrirTelaPesquisaServico.Image = global::GalraRex.CIH_WinForms.Properties.Resources.Ajuda;
            this.btAbrirTelaPesquisaServico.Location = new System.Drawing.Point(462, 265);
            this.btAbrirTelaPesquisaServico.Name = "btAbrirTelaPesquisaServico";
            this.btAbrirTelaPesquisaServico.Size = new System.Drawing.Size(26, 26);
            this.btAbrirTelaPesquisaServico.TabIndex = 22;
            this.btAbrirTelaPesquisaServico.UseVisualStyleBackColor = true;
            this.btAbrirTelaPesquisaServico.Click += new System.EventHandler(this.btAbrirTelaPesquisaServico_Click);
            // 
            // btAdicionarServico
            // 
            this.btAdicionarServico.Image = global::GalraRex.CIH_WinForms.Properties.Resources._1398904573_Add;
            this.btAdicionarServico.Location = new System.Drawing.Point(488, 265);
            this.btAdicionarServico.Name = "btAdicionarServico";
            this.btAdicionarServico.Size = new System.Drawing.Size(26, 26);
            this.btAdicionarServico.TabIndex = 21;
            this.btAdicionarServico.UseVisualStyleBackColor = true;
            this.btAdicionarServico.Click += new System.EventHandler(this.btAdicionarServico_Click);
            // 
            // btRemoverServico
            // 
            this.btRemoverServico.Image = global::GalraRex.CIH_WinForms.Properties.Resources.delete;
            this.btRemoverServico.Location = new System.Drawing.Point(747, 567);
            this.btRemoverServico.Name = "btRemoverServico";
            this.btRemoverServico.Size = new System.Drawing.Size(36, 32);
            this.btRemoverServico.TabIndex = 20;
            this.btRemoverServico.UseVisualStyleBackColor = true;
            this.btRemoverServico.Click += new System.EventHandler(this.btRemoverServico_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 253);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "Serviço:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 124);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Tomador do serviço:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.MenuBar;
            this.panel1.Controls.Add(this.lbAliquotaIrrf);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.lbAliquotaPis);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.lbAliquotaIss);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.lbAliquotaCofins);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Location = new System.Drawing.Point(12, 344);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(771, 51);
            this.panel1.TabIndex = 28;
            // 
            // lbAliquotaIrrf
            // 
            this.lbAliquotaIrrf.BackColor = System.Drawing.Color.Gainsboro;
            this.lbAliquotaIrrf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAliquotaIrrf.ForeColor = System.Drawing.Color.Black;
            this.lbAliquotaIrrf.ID = null;
            this.lbAliquotaIrrf.Indice = null;
            this.lbAliquotaIrrf.Limpavel = false;
            this.lbAliquotaIrrf.Location = new System.Drawing.Point(682, 34);
            this.lbAliquotaIrrf.Marcado = false;
            this.lbAliquotaIrrf.Name = "lbAliquotaIrrf";
            this.lbAliquotaIrrf.Nome = "lbAliquotaPis";
            this.lbAliquotaIrrf.Sabre.IndiceGlobalizacao = null;
            this.lbAliquotaIrrf.Size = new System.Drawing.Size(68, 13);
            this.lbAliquotaIrrf.TabIndex = 20;
            this.lbAliquotaIrrf.Text = "0%";
            this.lbAliquotaIrrf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbAliquotaIrrf.Valor = "0%";
            this.lbAliquotaIrrf.ValorInteiro = 0;
            this.lbAliquotaIrrf.ValorObjeto = "0%";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(627, 34);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(55, 13);
            this.label16.TabIndex = 19;
            this.label16.Text = "% IRRF:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label8.Location = new System.Drawing.Point(7, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(73, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "Tributações";
            // 
            // lbAliquotaPis
            // 
            this.lbAliquotaPis.BackColor = System.Drawing.Color.Gainsboro;
            this.lbAliquotaPis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAliquotaPis.ForeColor = System.Drawing.Color.Black;
            this.lbAliquotaPis.ID = null;
            this.lbAliquotaPis.Indice = null;
            this.lbAliquotaPis.Limpavel = false;
            this.lbAliquotaPis.Location = new System.Drawing.Point(486, 34);
            this.lbAliquotaPis.Marcado = false;
            this.lbAliquotaPis.Name = "lbAliquotaPis";
            this.lbAliquotaPis.Nome = "lbAliquotaPis";
            this.lbAliquotaPis.Sabre.IndiceGlobalizacao = null;
            this.lbAliquotaPis.Size = new System.Drawing.Size(68, 13);
            this.lbAliquotaPis.TabIndex = 17;
            this.lbAliquotaPis.Text = "0%";
            this.lbAliquotaPis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbAliquotaPis.Valor = "0%";
            this.lbAliquotaPis.ValorInteiro = 0;
            this.lbAliquotaPis.ValorObjeto = "0%";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(431, 34);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(48, 13);
            this.label14.TabIndex = 16;
            this.label14.Text = "% PIS:";
            // 
            // lbAliquotaIss
            // 
            this.lbAliquotaIss.BackColor = System.Drawing.Color.Gainsboro;
            this.lbAliquotaIss.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAliquotaIss.ForeColor = System.Drawing.Color.Black;
            this.lbAliquotaIss.ID = null;
            this.lbAliquotaIss.Indice = null;
            this.lbAliquotaIss.Limpavel = false;
            this.lbAliquotaIss.Location = new System.Drawing.Point(62, 34);
            this.lbAliquotaIss.Marcado = false;
            this.lbAliquotaIss.Name = "lbAliquotaIss";
            this.lbAliquotaIss.Nome = "lbAliquotaIss";
            this.lbAliquotaIss.Sabre.IndiceGlobalizacao = null;
            this.lbAliquotaIss.Size = new System.Drawing.Size(68, 13);
            this.lbAliquotaIss.TabIndex = 15;
            this.lbAliquotaIss.Text = "0%";
            this.lbAliquotaIss.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbAliquotaIss.Valor = "0%";
            this.lbAliquotaIss.ValorInteiro = 0;
            this.lbAliquotaIss.ValorObjeto = "0%";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(7, 34);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(49, 13);
            this.label12.TabIndex = 14;
            this.label12.Text = "% ISS:";
            // 
            // lbAliquotaCofins
            // 
            this.lbAliquotaCofins.BackColor = System.Drawing.Color.Gainsboro;
            this.lbAliquotaCofins.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAliquotaCofins.ForeColor = System.Drawing.Color.Black;
            this.lbAliquotaCofins.ID = null;
            this.lbAliquotaCofins.Indice = null;
            this.lbAliquotaCofins.Limpavel = false;
            this.lbAliquotaCofins.Location = new System.Drawing.Point(278, 34);
            this.lbAliquotaCofins.Marcado = false;
            this.lbAliquotaCofins.Name = "lbAliquotaCofins";
            this.lbAliquotaCofins.Nome = "lbAliquotaCofins";
            this.lbAliquotaCofins.Sabre.IndiceGlobalizacao = null;
            this.lbAliquotaCofins.Size = new System.Drawing.Size(68, 13);
            this.lbAliquotaCofins.TabIndex = 11;
            this.lbAliquotaCofins.Text = "0%";
            this.lbAliquotaCofins.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbAliquotaCofins.Valor = "0%";
            this.lbAliquotaCofins.ValorInteiro = 0;
            this.lbAliquotaCofins.ValorObjeto = "0%";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(199, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "% COFINS:";
            // 
            // lbValorIrrf
            // 
            this.lbValorIrrf.BackColor = System.Drawing.Color.Gainsboro;
            this.lbValorIrrf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbValorIrrf.ForeColor = System.Drawing.Color.Black;
            this.lbValorIrrf.ID = null;
            this.lbValorIrrf.Indice = null;
            this.lbValorIrrf.Limpavel = false;
            this.lbValorIrrf.Location = new System.Drawing.Point(111, 99);
            this.lbValorIrrf.Marcado = false;
            this.lbValorIrrf.Name = "lbValorIrrf";
            this.lbValorIrrf.Nome = "lbValorIrrf";
            this.lbValorIrrf.Sabre.IndiceGlobalizacao = null;
            this.lbValorIrrf.Size = new System.Drawing.Size(113, 13);
            this.lbValorIrrf.TabIndex = 26;
            this.lbValorIrrf.Text = "R$ 0,00";
            this.lbValorIrrf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbValorIrrf.Valor = "R$ 0,00";
            this.lbValorIrrf.ValorInteiro = 0;
            this.lbValorIrrf.ValorObjeto = "R$ 0,00";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 99);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(73, 13);
            this.label17.TabIndex = 25;
            this.label17.Text = "Valor IRRF:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(14, 300);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(86, 13);
            this.label18.TabIndex = 43;
            this.label18.Text = "Observações:";
            // 
            // txtObservacoes
            // 
            this.txtObservacoes.Conteudo = null;
            this.txtObservacoes.ID = null;
            this.txtObservacoes.Location = new System.Drawing.Point(15, 316);
            this.txtObservacoes.Marcado = false;
            this.txtObservacoes.Multiline = true;
            this.txtObservacoes.Name = "txtObservacoes";
            this.txtObservacoes.Nome = "txtObservacoes";
            this.txtObservacoes.Size = new System.Drawing.Size(768, 22);
            this.txtObservacoes.TabIndex = 44;
            this.txtObservacoes.Valor = "";
            this.txtObservacoes.ValorInteiro = 0;
            this.txtObservacoes.ValorObjeto = null;
            // 
            // lbDescontos
            // 
            this.lbDescontos.BackColor = System.Drawing.Color.Gainsboro;
            this.lbDescontos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDescontos.ForeColor = System.Drawing.Color.Black;
            this.lbDescontos.ID = null;
            this.lbDescontos.Indice = null;
            this.lbDescontos.Limpavel = false;
            this.lbDescontos.Location = new System.Drawing.Point(111, 117);
            this.lbDescontos.Marcado = false;
            this.lbDescontos.Name = "lbDescontos";
            this.lbDescontos.Nome = "lbDescontos";
            this.lbDescontos.Sabre.IndiceGlobalizacao = null;
            this.lbDescontos.Size = new System.Drawing.Size(113, 13);
            this.lbDescontos.TabIndex = 28;
            this.lbDescontos.Text = "R$ 0,00";
            this.lbDescontos.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbDescontos.Valor = "R$ 0,00";
            this.lbDescontos.ValorInteiro = 0;
            this.lbDescontos.ValorObjeto = "R$ 0,00";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(11, 117);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 13);
            this.label9.TabIndex = 27;
            this.label9.Text = "Descontos:";
            // 
            // button1
            // 
            this.button1.Image = global::GalraRex.CIH_WinForms.Properties.Resources.Ajuda;
            this.button1.Location = new System.Drawing.Point(462, 220);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(26, 26);
            this.button1.TabIndex = 52;
            this.button1.UseVisualStyleBackColor = true;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(15, 225);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(441, 21);
            this.comboBox1.TabIndex = 51;
            // 
            // sbLabel1
            // 
            this.sbLabel1.AutoSize = true;
            this.sbLabel1.ID = null;
            this.sbLabel1.Indice = null;
            this.sbLabel1.Limpavel = false;
            this.sbLabel1.Location = new System.Drawing.Point(12, 209);
            this.sbLabel1.Marcado = false;
            this.sbLabel1.Name = "sbLabel1";
            this.sbLabel1.Nome = "sbLabel1";
            this.sbLabel1.Sabre.IndiceGlobalizacao = null;
            this.sbLabel1.Size = new System.Drawing.Size(182, 13);
            this.sbLabel1.TabIndex = 50;
            this.sbLabel1.Text = "Local da prestação do serviço:";
            this.sbLabel1.Valor = "Local da prestação do serviço:";
            this.sbLabel1.ValorInteiro = 0;
            this.sbLabel1.ValorObjeto = "Local da prestação do serviço:";
            // 
            // TelaVendaServico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 605);
            this.Controls.Add(this.sbPainelDeTrabalho1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "TelaVendaServico";
            this.Text = "Registro de prestação de serviços";
            this.sbPainelDeTrabalho1.ResumeLayout(false);
            this.sbPainelDeTrabalho1.PerformLayout();
            this.pnl2.ResumeLayout(false);
            this.pnl2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private JalteTia.Apresentacao.Win.Controles.Agrupadores.SbPainelDeTrabalho sbPainelDeTrabalho1;
        private CIH_WinForms.Controles.AutoComplete autoCompleteServico;
        private CIH_WinForms.Controles.AutoComplete autoCompleteCliente;
        private System.Windows.Forms.Button btAbrirTelaPesquisaCliente;
        private System.Windows.Forms.Button btAbrirTelaPesquisaServico;
        private System.Windows.Forms.Button btAdicionarServico;
        private System.Windows.Forms.Button btRemoverServico;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnl2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lbValorTotal;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label3;
        private CIH_WinForms.Movimentacao.Venda.ucGridServicos ucGridServicos1;
        private System.Windows.Forms.Button btAbrirTelaPesquisaFormaFaturamento;
        private System.Windows.Forms.Label label6;
        private CIH_WinForms.Controles.AutoComplete autoCompleteFormaFaturamento;
        private JalteTia.Apresentacao.Win.Controles.SbLabel lbQtdTotal;
        private JalteTia.Apresentacao.Win.Controles.SbLabel lbSerieNota;
        private JalteTia.Apresentacao.Win.Controles.SbLabel lbNumeroNota;
        private JalteTia.Apresentacao.Win.Controles.SbLabel lbAliquotaPis;
        private JalteTia.Apresentacao.Win.Controles.SbLabel lbAliquotaIss;
        private JalteTia.Apresentacao.Win.Controles.SbLabel lbAliquotaCofins;
        private JalteTia.Apresentacao.Win.Controles.SbLabel lbValorCofins;
        private System.Windows.Forms.Label label10;
        private JalteTia.Apresentacao.Win.Controles.SbLabel lbValorIss;
        private System.Windows.Forms.Label label13;
        private JalteTia.Apresentacao.Win.Controles.SbLabel lbValorPis;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btAbrirTelaPesquisaVendedor;
        private System.Windows.Forms.Label label15;
        private CIH_WinForms.Controles.AutoComplete autoCompleteVendedor;
        private JalteTia.Apresentacao.Win.Controles.SbLabel lbAliquotaIrrf;
        private System.Windows.Forms.Label label16;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtObservacoes;
        private JalteTia.Apresentacao.Win.Controles.SbLabel lbDescontos;
        private System.Windows.Forms.Label label9;
        private JalteTia.Apresentacao.Win.Controles.SbLabel lbValorIrrf;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox comboBox1;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel1;
    }
}
