/*
 * Collects up to three stock report criteria (salesperson, brand and supplier) and opens a preview
 * of the resulting report. The constructor builds the controls and gets a controller from a
 * factory. It then hands this form and that controller to the three search buttons, each
 * configured with a return method name. The criteria properties store the chosen entity and show
 * its name in a disabled text box. The Exibir button calls ExibirRelatorio, which builds the
 * report from the stored criteria and the order list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Apresentacao.Win.Controles;
using JalteTia.Apresentacao.Win;
using JalteTia.Enumeradores.Apresentacao;
using GalraRex.Controle.Criadores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.Controle.Interfaces.Controladores.Estoque.Relatorios;
using System.Collections;
namespace GalraRex.CIH_WinForms.Estoque.Relatorios
{
    public class RelatorioEstoque : FormBaseWin, ITelaControladorRelatorioEstoque
    {
        private readonly IControladorRelatorioEstoque _controlador;
        /// <summary>
        /// Order list passed unchanged to every report built by ExibirRelatorio.
        /// </summary>
        private readonly IList<IPedido> _listaPedidos;
        /// <summary>
        /// Criteria start null and are set only through the properties below; null means that
        /// criterion was not chosen.
        /// </summary>
        private IFornecedor _fornecedor;
        private IFabricante _marca;
        private IFuncionario _vendedor;

        private SbPesquisador pVendedor;
        private Label label1;
        private Label label2;
        private Label label3;
        private SbPesquisador pMarca;
        private SbPesquisador pFornecedor;
        private Button btnExibir;
        private SbTextEdit txtVendedor;
        private SbTextEdit txtMarca;
        private SbTextEdit txtFornecedor;
        private IContainer components = null;

        #region Construtores

        public RelatorioEstoque(IList<IPedido> listaPedidos)
        {
            _listaPedidos = listaPedidos;
            // Must run before the next lines, because the search buttons are created here and the
            // designer leaves their Owner and Controlador null.
            InitializeComponent();
            _controlador = CriadorControladorRelatorios.CriarControladorRelatorioEstoque(this);
            pVendedor.Owner = pFornecedor.Owner = pMarca.Owner = this;
            pVendedor.Controlador = pFornecedor.Controlador = pMarca.Controlador =
                                    _controlador;
        }

        #endregion

        #region Propriedades

        public IFuncionario Vendedor
        {
            get { return _vendedor; }

            set
            {
                _vendedor = value;
                txtVendedor.Text = value.Nome;
            }
        }

        public IFabricante Marca
        {
            get { return _marca; }

            set
            {
                _marca = value;
                txtMarca.Text = value.Nome;
            }
        }

        public IFornecedor Fornecedor
        {
            get { return _fornecedor; }

            set
            {
                _fornecedor = value;
                txtFornecedor.Text = value.RazaoSocial;
            }
        }

        #endregion

        #region Métodos
        private void btnExibir_Click(object sender, System.EventArgs e)
        {
            ExibirRelatorio();
        }
        public void ExibirRelatorio()
        {
            // At least one criterion is required; with all three null a message is shown and no
            // report is built.
            if (_vendedor == null && _marca == null && _fornecedor == null)
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção!",
                    "Por favor, selecione ao menos um critério de busca!",
                    EnumeradorTipoMensagem.INFORMATIVA);
                return;
            }
            
            
                var relatorio = new RelatorioEstoquePorVendedor(_vendedor, _marca, _fornecedor, _listaPedidos);
                
                // The report's rows are read from the list behind its BindingSource; an empty list
                // means there is nothing to show, so the preview is skipped.
                if (!ExisteInformacao((relatorio.DataSource as BindingSource).DataSource as IList))
                {
                    GerenciadorMensagem.Instancia.PubliqueMensagem("Relatório vazio!",
                        "Não há informações a apresentar, para esta situação o estoque se encontra zerado!",
                        EnumeradorTipoMensagem.INFORMATIVA);
                    return;
                }
                relatorio.ShowPreview();
            
        }

        /// <summary>
        /// True when the list holds at least one item.
        /// </summary>
        private bool ExisteInformacao(IList lista)
        {
            return lista.Count > 0;
        }
        #endregion

        #region Designer

        /// <summary>
        /// Disposes designer-created components only when disposing, then lets the base form clean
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

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(RelatorioEstoque));
            pVendedor = new SbPesquisador();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            pMarca = new SbPesquisador();
            pFornecedor = new SbPesquisador();
            btnExibir = new Button();
            txtVendedor = new SbTextEdit();
            txtMarca = new SbTextEdit();
            txtFornecedor = new SbTextEdit();
            SuspendLayout();
            // 
            // pVendedor
            // 
            pVendedor.AcaoInicial = "Interfaces.Acoes.IActPesquisaVendedor";
            pVendedor.AutoSize = true;
            pVendedor.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pVendedor.Cabecalho = "Pesquisa de Vendedor";
            pVendedor.ComponenteLigacao = null;
            pVendedor.Controlador = null;
            pVendedor.FlatAppearance.BorderSize = 0;
            pVendedor.FlatStyle = FlatStyle.Flat;
            pVendedor.ID = "7392422600000";
            pVendedor.Image = (System.Drawing.Image)resources.GetObject("pVendedor.Image");
            pVendedor.Location = new System.Drawing.Point(312, -3);
            pVendedor.Marcado = false;
            pVendedor.MetodoRetornoControlador = "SetDadosVendedor";
            pVendedor.Name = "pVendedor";
            pVendedor.Nome = "pVendedor";
            pVendedor.Owner = null;
            pVendedor.ProjetoAcaoInicial = "GalraRex.PrototipoCriador";
            pVendedor.Size = new System.Drawing.Size(30, 30);
            pVendedor.TabIndex = 0;
            pVendedor.TextImageRelation = TextImageRelation.ImageBeforeText;
            pVendedor.UseVisualStyleBackColor = true;
            pVendedor.ValorInteiro = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(14, 8);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(53, 13);
            label1.TabIndex = 1;
            label1.Text = "Vendedor";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(30, 36);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(37, 13);
            label2.TabIndex = 3;
            label2.Text = "Marca";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(6, 63);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(61, 13);
            label3.TabIndex = 5;
            label3.Text = "Fornecedor";
            // 
            // pMarca
            // 
            pMarca.AcaoInicial = "Interfaces.Acoes.IActPesquisaMarca";
            pMarca.AutoSize = true;
            pMarca.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pMarca.Cabecalho = "Consulta de Marca";
            pMarca.ComponenteLigacao = null;
            pMarca.Controlador = null;
            pMarca.FlatAppearance.BorderSize = 0;
            pMarca.FlatStyle = FlatStyle.Flat;
            pMarca.ID = "7392422711111";
            pMarca.Image = (System.Drawing.Image)resources.GetObject("pMarca.Image");
            pMarca.Location = new System.Drawing.Point(312, 25);
            pMarca.Marcado = false;
            pMarca.MetodoRetornoControlador = "SetDadosMarca";
            pMarca.Name = "pMarca";
            pMarca.Nome = "pMarca";
            pMarca.Owner = null;
            pMarca.ProjetoAcaoInicial = "GalraRex.PrototipoCriador";
            pMarca.Size = new System.Drawing.Size(30, 30);
            pMarca.TabIndex = 7;
            pMarca.TextImageRelation = TextImageRelation.ImageBeforeText;
            pMarca.UseVisualStyleBackColor = true;
            pMarca.ValorInteiro = 0;
            // 
            // pFornecedor
            // 
            pFornecedor.AcaoInicial = "Interfaces.Acoes.IActPesquisaFornecedor";
            pFornecedor.AutoSize = true;
            pFornecedor.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pFornecedor.Cabecalho = "Pesquisa de Fornecedor";
            pFornecedor.ComponenteLigacao = null;
            pFornecedor.Controlador = null;
            pFornecedor.FlatAppearance.BorderSize = 0;
            pFornecedor.FlatStyle = FlatStyle.Flat;
            pFornecedor.ID = "7392422822222";
            pFornecedor.Image = (System.Drawing.Image)resources.GetObject("pFornecedor.Image");
            pFornecedor.Location = new System.Drawing.Point(312, 54);
            pFornecedor.Marcado = false;
            pFornecedor.MetodoRetornoControlador = "SetDadosFornecedor";
            pFornecedor.Name = "pFornecedor";
            pFornecedor.Nome = "pFornecedor";
            pFornecedor.Owner = null;
            pFornecedor.ProjetoAcaoInicial = "GalraRex.PrototipoCriador";
            pFornecedor.Size = new System.Drawing.Size(30, 30);
            pFornecedor.TabIndex = 8;
            pFornecedor.TextImageRelation = TextImageRelation.ImageBeforeText;
            pFornecedor.UseVisualStyleBackColor = true;
            pFornecedor.ValorInteiro = 0;
            // 
            // btnExibir
            // 
            btnExibir.Location = new System.Drawing.Point(267, 97);
            btnExibir.Name = "btnExibir";
            btnExibir.Size = new System.Drawing.Size(75, 23);
            btnExibir.TabIndex = 9;
            btnExibir.Text = "Exibir";
            btnExibir.UseVisualStyleBackColor = true;
            btnExibir.Click += new System.EventHandler(btnExibir_Click);
            // 
            // txtVendedor
            // 
            txtVendedor.Conteudo = null;
            txtVendedor.Enabled = false;
            txtVendedor.ID = null;
            txtVendedor.Location = new System.Drawing.Point(71, 5);
            txtVendedor.Marcado = false;
            txtVendedor.Name = "txtVendedor";
            txtVendedor.Nome = "txtVendedor";
            txtVendedor.Size = new System.Drawing.Size(235, 20);
            txtVendedor.TabIndex = 10;
            txtVendedor.Valor = "";
            txtVendedor.ValorInteiro = 0;
            // 
            // txtMarca
            // 
            txtMarca.Conteudo = null;
            txtMarca.Enabled = false;
            txtMarca.ID = null;
            txtMarca.Location = new System.Drawing.Point(71, 32);
            txtMarca.Marcado = false;
            txtMarca.Name = "txtMarca";
            txtMarca.Nome = "txtMarca";
            txtMarca.Size = new System.Drawing.Size(235, 20);
            txtMarca.TabIndex = 11;
            txtMarca.Valor = "";
            txtMarca.ValorInteiro = 0;
            // 
            // txtFornecedor
            // 
            txtFornecedor.Conteudo = null;
            txtFornecedor.Enabled = false;
            txtFornecedor.ID = null;
            txtFornecedor.Location = new System.Drawing.Point(71, 60);
            txtFornecedor.Marcado = false;
            txtFornecedor.Name = "txtFornecedor";
            txtFornecedor.Nome = "txtFornecedor";
            txtFornecedor.Size = new System.Drawing.Size(235, 20);
            txtFornecedor.TabIndex = 12;
            txtFornecedor.Valor = "";
            txtFornecedor.ValorInteiro = 0;
            // 
            // RelatorioEstoque
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(346, 124);
            Controls.Add(txtFornecedor);
            Controls.Add(txtMarca);
            Controls.Add(txtVendedor);
            Controls.Add(btnExibir);
            Controls.Add(pFornecedor);
            Controls.Add(pMarca);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(pVendedor);
            Name = "RelatorioEstoque";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Relatorio de Estoque";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
    
}
