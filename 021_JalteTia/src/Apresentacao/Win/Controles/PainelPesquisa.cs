/*
 * Builds a WinForms search panel whose four-column table holds one filter per row. Each row has a
 * globalized label and an editor, and filters with a related action also get a search button and a
 * clear button. AdicioneNaTabela creates each row from an ObjetoPesquisaFiltro and registers the
 * editor with the owning search screen, so Owner must be set first. Clear buttons are linked to
 * their editor through a dictionary of IDs, which LimparCampo uses to empty the editor and drop
 * its saved state. Limpar resets the table, the row counter and that dictionary together.
 */
namespace JalteTia.Apresentacao.Win.Controles
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    using JalteTia.Apresentacao.Interfaces;
    using JalteTia.Apresentacao.Pesquisa;
    using JalteTia.Apresentacao.Pesquisa.Interfaces;
    using System;
    using JalteTia.Globalizacao.Interfaces;
    using JalteTia.Properties;
    using System.Drawing;
    using System.Linq;

    /// <summary>
    /// Caracteristicas do objeto painel pesquisa
    /// </summary>
    public class PainelPesquisa : UserControl, IPainelPesquisa
    {
        /// <summary>
        /// Screen that receives the state checks and the control-to-filter map for every row added
        /// by AdicioneNaTabela.
        /// </summary>
        private ITelaPesquisa _owner;
        private GroupBox gpbPainelPesquisa;
        private TableLayoutPanel lytFiltros;
        /// <summary>
        /// Index of the next row to fill; both add methods read it and then advance it, and Limpar
        /// sets it back to zero.
        /// </summary>
        private int _linhaAtual = 0;
        /// <summary>
        /// Maps a clear button's ID to the ID of the editor it empties; CrieBotaoLimpar fills it
        /// and LimparCampo reads it.
        /// </summary>
        private IDictionary<string, string> _dicBotoesLimpar = new Dictionary<string, string>();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Inicializa uma nova instancia do objeto <see cref="PainelPesquisa"/>, possui regras especificias.
        /// </summary>
        public PainelPesquisa()
        {
            
            this.InitializeComponent();
        }

        /// <summary>
        /// Atribui o titulo a um controle
        /// </summary>
        /// <param name="titulo">Titulo a ser atribuido</param>
        public void ApresentarTitulo(string titulo)
        {
            this.gpbPainelPesquisa.Text = titulo;
        }

        /// <summary>
        /// Recupera uma sequencia do objeto ISBControle que fazem parte da Tela Pesquisa
        /// </summary>
        /// <returns> Retorna um objeto as definicoes de controle de tela</returns>
        public IList<ISBControle> ObtenhaControles()
        {
            var controles = new List<ISBControle>();
            // Only direct children of the table are scanned, so controls nested inside them are
            // not returned.
            foreach (var component in this.lytFiltros.Controls)
            {
                if (component is ISBControle)
                {
                    controles.Add(component as ISBControle);
                }
            }

            return controles;
        }

        /// <summary>
        /// Recupera um componente da tela a partir do seu indentificador
        /// </summary>
        /// <param name="identificador">identificador que serve para recuperar o controle</param>
        /// <returns>O objeto de controle</returns>
        public ISBControle ObtenhaControle(string identificador)
        {
            // First throws InvalidOperationException when no control has this ID; with duplicate
            // IDs the earliest one in the table wins.
            return ObtenhaControles().Where(controle => controle.ID == identificador).First();
        }

        /// <summary>
        /// Obtem ou atribui a tela de pesquisa a que o painel pertence.
        /// </summary>
        public ITelaPesquisa Owner
        {
            get
            {
                return this._owner;
            }
            set
            {
                this._owner = value;
            }
        }

        /// <summary>
        /// Remove os controles do painel de pesquisa
        /// </summary>
        public void Limpar()
        {
            // All three resets go together: a leftover row counter would place new filters below
            // empty rows, and an old button ID reused would make Dictionary.Add throw.
            this._linhaAtual = 0;
            this.lytFiltros.Controls.Clear();
            this._dicBotoesLimpar.Clear();
        }

        /// <summary>
        /// Adiciona uma linha no painel de pesquisa
        /// </summary>
        /// <param name="controles">Controles a ser adicionado em uma linha</param>
        public void AdicioneLinha(ISBControle[] controles)
        {
            // Placement starts at column 1, leaving column 0 for a label; null entries are skipped
            // without using a column, so [a, null, b] puts a in column 1 and b in column 2.
            int coluna = 1;
            this.lytFiltros.RowCount = this._linhaAtual;
            foreach (ISBControle controle in controles)
            {
                if (controle != null)
                    this.lytFiltros.Controls.Add(controle as Control, coluna++, this._linhaAtual);
            }

            this._linhaAtual++;
        }

        private void ClicouSearch(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adiciona propriedades a table layout para fomação das colunas na tela pesquisa
        /// </summary>
        /// <param name="filtro"></param>
        public void AdicioneNaTabela(ObjetoPesquisaFiltro filtro)
        {
            // Takes the current row and advances the counter at once, so the first call fills row
            // 0 and leaves _linhaAtual at 1.
            int linha = this._linhaAtual++;
            this.lytFiltros.RowCount = linha;

            var lblDescr = new SbLabel();
            lblDescr.AutoSize = true;
            lblDescr.Habilitado = true;
            lblDescr.ID = null;
            lblDescr.Location = new Point(3, 0);
            lblDescr.Marcado = false;
            lblDescr.Name = "label " + linha.ToString();
            lblDescr.Size = new Size(50, 13);
            lblDescr.TabIndex = 0;
            ((IComponenteGlobalizado)lblDescr).Indice = filtro.IndiceGlobalizacaoColuna;
            lblDescr.ValorInteiro = 0;
            this.lytFiltros.Controls.Add(lblDescr, 0, linha);

            ISBControle controle;
            // Without an abstract data type, the factory picks the editor from the property's data
            // type; otherwise the abstract type supplies its own control.
            if (filtro.ObtenhaTipoAbstratoDeDados() == null)
            {
                controle = FormPesquisa.FabricaDeComponenteTela.InstanciaSolitaria.ObtenhaComponente(filtro.ObtenhaTipoDadoPropriedade());
            }
            else
            {
                controle = filtro.ObtenhaTipoAbstratoDeDados().TipoControle.ObtenhaComponente();
            }

            // ObtenhaControle, the search button's link and the clear-button dictionary all find
            // the editor through this ID.
            controle.ID = filtro.NomePropriedade;
            
            this.lytFiltros.Controls.Add(controle as Control, 1, linha);

            
            // Owner is dereferenced here, so it must be assigned before any filter is added.
            this.Owner.VerifiqueEstadoDoComponente(controle);
            this.Owner.DicionarioControlesPesquisa.Add(controle, filtro);

            if (filtro.ExisteAcaoRelacionada())
            {
                var search = new SbPesquisador();

                search.Click += this.ClicouSearch;

                search.ComponenteLigacao = controle.ID;

                search.ID = filtro.NomePropriedade+filtro.NomeColuna;

                search.Owner = GerenciadorPesquisa.Owner;

                search.RecebaAcao(filtro.Acao);
                // A pending selection is stored into this editor's state once and then cleared, so
                // filters added later in the same build do not save it again.
                if (FormPesquisa.SelecaoAtual != null)
                {
                    this.Owner.SalvarEstadoComponente(filtro, controle);
                    FormPesquisa.SelecaoAtual = null;
                }
                // Columns 2 and 3 hold the search and clear buttons, matching the four columns set
                // up in InitializeComponent.
                this.lytFiltros.Controls.Add(search, 2, linha);
                this.lytFiltros.Controls.Add(CrieBotaoLimpar(controle.ID), 3, linha);
                // With a related action the editor is disabled, so its value is set through the
                // search button or emptied through the clear button.
                controle.Habilitado = false;
            }
        }

        private SbSimpleButton CrieBotaoLimpar(string IDComponente)
        {
            var btn = new SbSimpleButton();
            btn.Image = global::JalteTia.Properties.Resources.excluir_24x24;
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderSize = 0;
            btn.UseVisualStyleBackColor = true;
            btn.AutoSize = true;
            btn.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btn.Click += LimparCampo;
            btn.Size = new Size(24, 24);
            
            _dicBotoesLimpar.Add(btn.ID, IDComponente);

            return btn;
        }

        public void LimparCampo(object sender, EventArgs e)
        {
            // The sender is the clear button; its ID finds the linked editor ID stored by
            // CrieBotaoLimpar.
            string idControle = _dicBotoesLimpar[((ISBControle)sender).ID];

            ISBControle componente = ObtenhaControle(idControle);
            if (componente != null)
            {
                componente.Valor = string.Empty;
                
                // Removing the saved state under the current screen key keeps the cleared value
                // from being restored later.
                GerenciadorPesquisa.RemovaEstadoComponente(GerenciadorPesquisa.ObtenhaChaveEstadoTela(), idControle);
            }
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gpbPainelPesquisa = new System.Windows.Forms.GroupBox();
            this.lytFiltros = new System.Windows.Forms.TableLayoutPanel();
            this.gpbPainelPesquisa.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpbPainelPesquisa
            // 
            this.gpbPainelPesquisa.Controls.Add(this.lytFiltros);
            this.gpbPainelPesquisa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbPainelPesquisa.Location = new System.Drawing.Point(0, 0);
            this.gpbPainelPesquisa.Name = "gpbPainelPesquisa";
            this.gpbPainelPesquisa.Size = new System.Drawing.Size(542, 202);
            this.gpbPainelPesquisa.TabIndex = 2;
            this.gpbPainelPesquisa.TabStop = false;
            // 
            // lytFiltros
            // 
            this.lytFiltros.ColumnCount = 4;
            this.lytFiltros.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.lytFiltros.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.lytFiltros.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.lytFiltros.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.lytFiltros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lytFiltros.Location = new System.Drawing.Point(3, 16);
            this.lytFiltros.Name = "lytFiltros";
            this.lytFiltros.RowCount = 1;
            this.lytFiltros.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lytFiltros.Size = new System.Drawing.Size(536, 183);
            this.lytFiltros.TabIndex = 0;
            // 
            // PainelPesquisa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.gpbPainelPesquisa);
            this.Name = "PainelPesquisa";
            this.Size = new System.Drawing.Size(542, 202);
            this.gpbPainelPesquisa.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
