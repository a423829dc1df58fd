namespace JalteTia.Apresentacao.Win.Controles.Agrupadores
{
    partial class SbPainelDeTrabalho
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this._toolStripBase = new System.Windows.Forms.ToolStrip();
            this._btnPesquisar = new JalteTia.Apresentacao.Win.Controles.SbToolStripButton();
            this._btnAdicionar = new JalteTia.Apresentacao.Win.Controles.SbToolStripButton();
            this._btnEditar = new JalteTia.Apresentacao.Win.Controles.SbToolStripButton();
            this._btnExcluir = new JalteTia.Apresentacao.Win.Controles.SbToolStripButton();
            this._btnCancelar = new JalteTia.Apresentacao.Win.Controles.SbToolStripButton();
            this._btnSalvar = new JalteTia.Apresentacao.Win.Controles.SbToolStripButton();
            this._btnImprimir = new JalteTia.Apresentacao.Win.Controles.SbToolStripButton();
            this._btnSair = new JalteTia.Apresentacao.Win.Controles.SbToolStripButton();
            this._toolStripBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // _toolStripBase
            // 
            this._toolStripBase.AutoSize = false;
            this._toolStripBase.DefaultDropDownDirection = System.Windows.Forms.ToolStripDropDownDirection.BelowRight;
            this._toolStripBase.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._toolStripBase.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._btnPesquisar,
            this._btnAdicionar,
            this._btnEditar,
            this._btnExcluir,
            this._btnCancelar,
            this._btnSalvar,
            this._btnImprimir,
            this._btnSair});
            this._toolStripBase.Location = new System.Drawing.Point(0, 277);
            this._toolStripBase.Name = "_toolStripBase";
            this._toolStripBase.Padding = new System.Windows.Forms.Padding(0);
            this._toolStripBase.Size = new System.Drawing.Size(943, 53);
            this._toolStripBase.TabIndex = 0;
            this._toolStripBase.Text = "toolStrip1";
            this._toolStripBase.KeyDown += new System.Windows.Forms.KeyEventHandler(this._toolStripBase_KeyDown);
            this._toolStripBase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress_Event);
            // 
            // _btnPesquisar
            // 
            this._btnPesquisar.AutoSize = false;
            this._btnPesquisar.BackColor = System.Drawing.SystemColors.HotTrack;
            this._btnPesquisar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnPesquisar.ForeColor = System.Drawing.Color.White;
            this._btnPesquisar.ID = null;
            this._btnPesquisar.Image = global::JalteTia.Properties.Resources.F1;
            this._btnPesquisar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._btnPesquisar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this._btnPesquisar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnPesquisar.Limpavel = false;
            this._btnPesquisar.Marcado = false;
            this._btnPesquisar.Margin = new System.Windows.Forms.Padding(2);
            this._btnPesquisar.Name = "_btnPesquisar";
            this._btnPesquisar.Nome = "_btnPesquisar";
            this._btnPesquisar.Size = new System.Drawing.Size(104, 49);
            this._btnPesquisar.Text = "Pesquisar";
            this._btnPesquisar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this._btnPesquisar.ToolTipText = "Pesquisar";
            this._btnPesquisar.Valor = "Pesquisar";
            this._btnPesquisar.ValorInteiro = 0;
            this._btnPesquisar.ValorObjeto = "Pesquisar";
            this._btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // _btnAdicionar
            // 
            this._btnAdicionar.BackColor = System.Drawing.SystemColors.HotTrack;
            this._btnAdicionar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnAdicionar.ForeColor = System.Drawing.Color.White;
            this._btnAdicionar.ID = null;
            this._btnAdicionar.Image = global::JalteTia.Properties.Resources.F2;
            this._btnAdicionar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._btnAdicionar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this._btnAdicionar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnAdicionar.Limpavel = false;
            this._btnAdicionar.Marcado = false;
            this._btnAdicionar.Margin = new System.Windows.Forms.Padding(2);
            this._btnAdicionar.Name = "_btnAdicionar";
            this._btnAdicionar.Nome = "_btnAdicionar";
            this._btnAdicionar.Size = new System.Drawing.Size(87, 49);
            this._btnAdicionar.Text = "Inserir";
            this._btnAdicionar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._btnAdicionar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this._btnAdicionar.ToolTipText = "Inserir";
            this._btnAdicionar.Valor = "Inserir";
            this._btnAdicionar.ValorInteiro = 0;
            this._btnAdicionar.ValorObjeto = "Inserir";
            this._btnAdicionar.Click += new System.EventHandler(this.btnNovo_Click);
            // 
            // _btnEditar
            // 
            this._btnEditar.BackColor = System.Drawing.SystemColors.HotTrack;
            this._btnEditar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._btnEditar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnEditar.ForeColor = System.Drawing.Color.White;
            this._btnEditar.ID = null;
            this._btnEditar.Image = global::JalteTia.Properties.Resources.F3;
            this._btnEditar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._btnEditar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this._btnEditar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnEditar.Limpavel = false;
            this._btnEditar.Marcado = false;
            this._btnEditar.Margin = new System.Windows.Forms.Padding(2);
            this._btnEditar.Name = "_btnEditar";
            this._btnEditar.Nome = "_btnEditar";
            this._btnEditar.Size = new System.Drawing.Size(89, 49);
            this._btnEditar.Text = "Alterar";
            this._btnEditar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._btnEditar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this._btnEditar.ToolTipText = "Editar";
            this._btnEditar.Valor = "Alterar";
            this._btnEditar.ValorInteiro = 0;
            this._btnEditar.ValorObjeto = "Alterar";
            this._btnEditar.Click += new System.EventHandler(this.btnEditar_Click);
            // 
            // _btnExcluir
            // 
            this._btnExcluir.BackColor = System.Drawing.SystemColors.HotTrack;
            this._btnExcluir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._btnExcluir.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnExcluir.ForeColor = System.Drawing.Color.White;
            this._btnExcluir.ID = null;
            this._btnExcluir.Image = global::JalteTia.Properties.Resources.F4;
            this._btnExcluir.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this._btnExcluir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnExcluir.Limpavel = false;
            this._btnExcluir.Marcado = false;
            this._btnExcluir.Margin = new System.Windows.Forms.Padding(2);
            this._btnExcluir.Name = "_btnExcluir";
            this._btnExcluir.Nome = "_btnExcluir";
            this._btnExcluir.Size = new System.Drawing.Size(87, 49);
            this._btnExcluir.Text = "Excluir";
            this._btnExcluir.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this._btnExcluir.ToolTipText = "Excluir";
            this._btnExcluir.Valor = "Excluir";
            this._btnExcluir.ValorInteiro = 0;
            this._btnExcluir.ValorObjeto = "Excluir";
            this._btnExcluir.Click += new System.EventHandler(this.btnExcluir_Click);
            // 
            // _btnCancelar
            // 
            this._btnCancelar.BackColor = System.Drawing.SystemColors.HotTrack;
            this._btnCancelar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnCancelar.ForeColor = System.Drawing.Color.White;
            this._btnCancelar.ID = null;
            this._btnCancelar.Image = global::JalteTia.Properties.Resources.F5;
            this._btnCancelar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this._btnCancelar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnCancelar.Limpavel = false;
            this._btnCancelar.Marcado = false;
            this._btnCancelar.Margin = new System.Windows.Forms.Padding(2);
            this._btnCancelar.Name = "_btnCancelar";
            this._btnCancelar.Nome = "_btnCancelar";
            this._btnCancelar.Size = new System.Drawing.Size(99, 49);
            this._btnCancelar.Text = "Cancelar";
            this._btnCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this._btnCancelar.ToolTipText = "Cancelar";
            this._btnCancelar.Valor = "Cancelar";
            this._btnCancelar.ValorInteiro = 0;
            this._btnCancelar.ValorObjeto = "Cancelar";
            this._btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // _btnSalvar
            // 
            this._btnSalvar.BackColor = System.Drawing.SystemColors.HotTrack;
            this._btnSalvar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._btnSalvar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnSalvar.ForeColor = System.Drawing.Color.White;
            this._btnSalvar.ID = null;
            this._btnSalvar.Image = global::JalteTia.Properties.Resources.F6;
            this._btnSalvar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._btnSalvar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this._btnSalvar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnSalvar.Limpavel = false;
            this._btnSalvar.Marcado = false;
            this._btnSalvar.Margin = new System.Windows.Forms.Padding(2);
            this._btnSalvar.Name = "_btnSalvar";
            this._btnSalvar.Nome = "_btnSalvar";
            this._btnSalvar.Size = new System.Drawing.Size(85, 49);
            this._btnSalvar.Text = "Salvar";
            this._btnSalvar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this._btnSalvar.ToolTipText = "Salvar";
            this._btnSalvar.Valor = "Salvar";
            this._btnSalvar.ValorInteiro = 0;
            this._btnSalvar.ValorObjeto = "Salvar";
            this._btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // _btnImprimir
            // 
            this._btnImprimir.BackColor = System.Drawing.SystemColors.HotTrack;
            this._btnImprimir.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnImprimir.ForeColor = System.Drawing.Color.White;
            this._btnImprimir.ID = null;
            this._btnImprimir.Image = global::JalteTia.Properties.Resources.F8;
            this._btnImprimir.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._btnImprimir.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this._btnImprimir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnImprimir.Limpavel = false;
            this._btnImprimir.Marcado = false;
            this._btnImprimir.Margin = new System.Windows.Forms.Padding(2);
            this._btnImprimir.Name = "_btnImprimir";
            this._btnImprimir.Nome = "_btnImprimir";
            this._btnImprimir.Size = new System.Drawing.Size(98, 49);
            this._btnImprimir.Text = "Imprimir";
            this._btnImprimir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._btnImprimir.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this._btnImprimir.Valor = "Imprimir";
            this._btnImprimir.ValorInteiro = 0;
            this._btnImprimir.ValorObjeto = "Imprimir";
            this._btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // _btnSair
            // 
            this._btnSair.BackColor = System.Drawing.SystemColors.HotTrack;
            this._btnSair.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnSair.ForeColor = System.Drawing.Color.White;
            this._btnSair.ID = null;
            this._btnSair.Image = global::JalteTia.Properties.Resources.F9;
            this._btnSair.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._btnSair.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this._btnSair.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._btnSair.Limpavel = false;
            this._btnSair.Marcado = false;
            this._btnSair.Margin = new System.Windows.Forms.Padding(2);
            this._btnSair.Name = "_btnSair";
            this._btnSair.Nome = "_btnSair";
            this._btnSair.Size = new System.Drawing.Size(71, 49);
            this._btnSair.Text = "Sair";
            this._btnSair.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._btnSair.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this._btnSair.Valor = "Sair";
            this._btnSair.ValorInteiro = 0;
            this._btnSair.ValorObjeto = "Sair";
            this._btnSair.Click += new System.EventHandler(this._btnSair_Click);
            // 
            // SbPainelDeTrabalho
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._toolStripBase);
            this.Name = "SbPainelDeTrabalho";
            this.Size = new System.Drawing.Size(943, 330);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SbPainelDeTrabalho_KeyDown);
            this._toolStripBase.ResumeLayout(false);
            this._toolStripBase.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip _toolStripBase;
    }
}
