/*
 * Provides a maximized MDI main window whose menu bar opens the registration, report, term,
 * checklist and control-panel screens. InitializeComponent builds the menu tree and wires menu
 * items' Click events to handlers. Each handler that opens a screen asks the CriadorCIH factory
 * for it, sets this window as its MdiParent and shows it. The service-order handler skips a null
 * screen, and the checklist handler shows its screen only when ResponsavelTecnicoEstahLogado
 * passes, publishing a warning otherwise. Resize events force a repaint of the centered background
 * logo.
 */
namespace JalreDex.CIH_WinForms
{
    using Criadores;
    using JalteTia.Apresentacao.Gerenciadores;
    using JalteTia.Enumeradores.Apresentacao;
    using JalreDex.CIH_WinForms.Relatorios;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Keeps no field for the screens it opens; once shown they are reachable only through
    /// MdiChildren, and closing this window closes them too.
    /// </summary>
    public class PrincipalOticas : Form
    {
        private MenuStrip menuStrip;
        private int childFormNumber = 0;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabel;
        private ToolTip toolTip;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem pacietesToolStripMenuItem;
        private ToolStripMenuItem pacienteToolStripMenuItem;
        private ToolStripMenuItem atributosToolStripMenuItem;
        private ToolStripMenuItem prescritorToolStripMenuItem;
        private ToolStripMenuItem laboratorioToolStripMenuItem;
        private ToolStripMenuItem ordemDeServiçoToolStripMenuItem;
        private ToolStripMenuItem responsávelTecnicoToolStripMenuItem;
        private ToolStripMenuItem relatoriosToolStripMenuItem;
        private ToolStripMenuItem ordensDeServicosToolStripMenuItem;
        private ToolStripMenuItem registrosDeToolStripMenuItem;
        private ToolStripMenuItem termosToolStripMenuItem;
        private ToolStripMenuItem termoDeToolStripMenuItem;
        private ToolStripMenuItem termoAberturaFechamentoRegistrosToolStripMenuItem;
        private ToolStripMenuItem responsavelTecnicoToolStripMenuItem;
        private ToolStripMenuItem checkListOrdemDeServiçoToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem configuraçõesToolStripMenuItem;
        private ToolStripMenuItem relatorioOSsLaboratorioToolStripMenuItem;
        /// <summary>
        /// Container that owns the ToolTip created in InitializeComponent, so Dispose releases it
        /// along with the form.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The PrincipalOticas.
        /// </summary>
        public PrincipalOticas()
        {
            // Must run before any handler can fire: it creates the menu items, sets IsMdiContainer
            // and attaches the Click, ResizeEnd and SizeChanged handlers.
            this.InitializeComponent();
        }

        private void ShowNewForm(object sender, EventArgs e)
        {
            Form childForm = new Form();
            childForm.MdiParent = this;
            childForm.Text = "Window " + childFormNumber++;
            childForm.Show();
        }

        private void CascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        private void TileVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void TileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void ArrangeIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.ArrangeIcons);
        }

        private void CloseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form childForm in MdiChildren)
            {
                childForm.Close();
            }
        }

        private void pacietesToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void pacienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CadastroPaciente tela = Criadores.CriadorCIH.CrieCadastroPaciente();
            // Assigning MdiParent works only because InitializeComponent set IsMdiContainer;
            // WinForms throws ArgumentException when the parent is not an MDI container.
            tela.MdiParent = this;
            tela.Show();
        }

        private void atributosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CadastroAtributosDetalhes tela = Criadores.CriadorCIH.CrieCadastroAtributoDetalhe();
            tela.MdiParent = this;
            tela.Show();
        }

        private void prescritorToolStripMenuItem_Click(object sender, EventArgs e)
        {

            CadastroPrescritor tela = Criadores.CriadorCIH.CrieCadastroPrescritor();
            tela.MdiParent = this;
            tela.Show();
        }

        private void laboratorioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CadastroLaboratorio tela = Criadores.CriadorCIH.CrieCadastroLaboratorio();
            tela.MdiParent = this;
            tela.Show();
        }

        private void ordemDeServiçoToolStripMenuItem_Click(object sender, EventArgs e)
        {
           CadastroOrdemServicoPrescricao tela = Criadores.CriadorCIH.CrieCadastroOrdemServicoPrescricao();
           // Unlike the other handlers, this one tolerates the factory returning null: nothing
           // opens and no message is shown.
           if (tela!=null)
           {
            tela.MdiParent = this;
            tela.Show();
           }
        }

        private void responsávelTecnicoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CadastroResponsavelTecnico tela = Criadores.CriadorCIH.CrieCadastroResponsavelTecnico();
            tela.MdiParent = this;
            tela.Show();
        }

        private void ordensDeServicosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmRelatorioOS tela = Criadores.CriadorCIH.CrieFrmRelatorioOS();
            tela.MdiParent = this;
            tela.Show();
        }

        private void registrosDeToolStripMenuItem_Click(object sender, EventArgs e)
        {
             FrmRelatorioRegistrosAviamentoReceituarioOptico tela = Criadores.CriadorCIH.CrieFrmRelatorioRegistrosAviamentoReceituarioOptico();
             tela.MdiParent = this;
             tela.Show();
        }

        private void termoDeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmTermoAceiteCancelamentoResponsavelTecnico tela = Criadores.CriadorCIH.CrieFrmTermoAceiteCancelamentoResponsavelTecnico();
            tela.MdiParent = this;
            tela.Show();
        }

        private void termoAberturaFechamentoRegistrosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmTermoRegistroReceituarioOptico tela = Criadores.CriadorCIH.CrieFrmTermoRegistroReceituarioOptico();
            tela.MdiParent = this;
            tela.Show();
        }

        private void checkListOrdemDeServiçoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CheckListAceiteOrdemServico tela = Criadores.CriadorCIH.CrieCheckListAceiteOrdemServico();
            // The screen is built before the authorization check, so it is constructed even for a
            // refused user; a refused screen never gets a parent and is never shown.
            if (tela.ResponsavelTecnicoEstahLogado())
            {
                tela.MdiParent = this;
                tela.Show();
            }
            else
            {
                // Publishes the refusal through the shared message manager as a warning instead of
                // opening the screen.
                GerenciadorMensagem.Instancia.PubliqueMensagem("Falha de autorização", "Somente o responsável técnico pode utilizar essa funcionalidade.", EnumeradorTipoMensagem.ADVERTENCIA);
            }
        }

        private void configuraçõesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PainelDeControle tela = Criadores.CriadorCIH.CriePainelDeControle();
            tela.MdiParent = this;
            tela.Show();
        }

        private void PrincipalOticas_ResizeEnd(object sender, EventArgs e)
        {
            // The background logo uses ImageLayout.Center, so repainting after a resize redraws it
            // at the new center.
            Refresh();
        }

        private void PrincipalOticas_SizeChanged(object sender, EventArgs e)
        {
            // SizeChanged also covers size changes that ResizeEnd does not report, such as
            // programmatic ones, so both events repaint.
            Refresh();
        }

        private void relatorioOSsLaboratorioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RelatorioOSLaboratorio tela = Criadores.CriadorCIH.CrieFrmRelatorioOSLaboratorio();
            tela.MdiParent = this;
            tela.Show();
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true; base.Dispose runs in
            // every case afterwards.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds five top-level menus (Cadastros Opticas, Relatorios, Termos, Responsavel Tecnico,
        /// Ferramentas), a status strip and the form settings. Layout is suspended on both strips
        /// and the form while properties are set and resumed at the end, so layout runs once.
        /// Pacientes is itself a submenu holding Paciente and Atributos.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PrincipalOticas));
            this.menuStrip = new MenuStrip();
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.pacietesToolStripMenuItem = new ToolStripMenuItem();
            this.pacienteToolStripMenuItem = new ToolStripMenuItem();
            this.atributosToolStripMenuItem = new ToolStripMenuItem();
            this.prescritorToolStripMenuItem = new ToolStripMenuItem();
            this.laboratorioToolStripMenuItem = new ToolStripMenuItem();
            this.ordemDeServiçoToolStripMenuItem = new ToolStripMenuItem();
            this.responsávelTecnicoToolStripMenuItem = new ToolStripMenuItem();
            this.relatoriosToolStripMenuItem = new ToolStripMenuItem();
            this.ordensDeServicosToolStripMenuItem = new ToolStripMenuItem();
            this.registrosDeToolStripMenuItem = new ToolStripMenuItem();
            this.relatorioOSsLaboratorioToolStripMenuItem = new ToolStripMenuItem();
            this.termosToolStripMenuItem = new ToolStripMenuItem();
            this.termoDeToolStripMenuItem = new ToolStripMenuItem();
            this.termoAberturaFechamentoRegistrosToolStripMenuItem = new ToolStripMenuItem();
            this.responsavelTecnicoToolStripMenuItem = new ToolStripMenuItem();
            this.checkListOrdemDeServiçoToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.configuraçõesToolStripMenuItem = new ToolStripMenuItem();
            this.statusStrip = new StatusStrip();
            this.toolStripStatusLabel = new ToolStripStatusLabel();
            this.toolTip = new ToolTip(this.components);
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem1,
            this.relatoriosToolStripMenuItem,
            this.termosToolStripMenuItem,
            this.responsavelTecnicoToolStripMenuItem,
            this.toolStripMenuItem2});
            this.menuStrip.Location = new Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new Size(577, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "MenuStrip";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
            this.pacietesToolStripMenuItem,
            this.prescritorToolStripMenuItem,
            this.laboratorioToolStripMenuItem,
            this.ordemDeServiçoToolStripMenuItem,
            this.responsávelTecnicoToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(114, 20);
            this.toolStripMenuItem1.Text = "Cadastros Opticas";
            // 
            // pacietesToolStripMenuItem
            // 
            this.pacietesToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.pacienteToolStripMenuItem,
            this.atributosToolStripMenuItem});
            this.pacietesToolStripMenuItem.Image = Properties.Resources.pacientes1;
            this.pacietesToolStripMenuItem.Name = "pacietesToolStripMenuItem";
            this.pacietesToolStripMenuItem.Size = new Size(184, 22);
            this.pacietesToolStripMenuItem.Text = "Pacientes";
            this.pacietesToolStripMenuItem.Click += new EventHandler(this.pacietesToolStripMenuItem_Click);
            // 
            // pacienteToolStripMenuItem
            // 
            this.pacienteToolStripMenuItem.Image = Properties.Resources.paciente;
            this.pacienteToolStripMenuItem.Name = "pacienteToolStripMenuItem";
            this.pacienteToolStripMenuItem.Size = new Size(123, 22);
            this.pacienteToolStripMenuItem.Text = "Paciente";
            this.pacienteToolStripMenuItem.Click += new EventHandler(this.pacienteToolStripMenuItem_Click);
            // 
            // atributosToolStripMenuItem
            // 
            this.atributosToolStripMenuItem.Image = Properties.Resources.att_paciente;
            this.atributosToolStripMenuItem.Name = "atributosToolStripMenuItem";
            this.atributosToolStripMenuItem.Size = new Size(123, 22);
            this.atributosToolStripMenuItem.Text = "Atributos";
            this.atributosToolStripMenuItem.Click += new EventHandler(this.atributosToolStripMenuItem_Click);
            // 
            // prescritorToolStripMenuItem
            // 
            this.prescritorToolStripMenuItem.Image = Properties.Resources.prescritor;
            this.prescritorToolStripMenuItem.Name = "prescritorToolStripMenuItem";
            this.prescritorToolStripMenuItem.Size = new Size(184, 22);
            this.prescritorToolStripMenuItem.Text = "Prescritor";
            this.prescritorToolStripMenuItem.Click += new EventHandler(this.prescritorToolStripMenuItem_Click);
            // 
            // laboratorioToolStripMenuItem
            // 
            this.laboratorioToolStripMenuItem.Image = Properties.Resources.laboratorio;
            this.laboratorioToolStripMenuItem.Name = "laboratorioToolStripMenuItem";
            this.laboratorioToolStripMenuItem.Size = new Size(184, 22);
            this.laboratorioToolStripMenuItem.Text = "Laboratorio";
            this.laboratorioToolStripMenuItem.Click += new EventHandler(this.laboratorioToolStripMenuItem_Click);
            // 
            // ordemDeServiçoToolStripMenuItem
            // 
            this.ordemDeServiçoToolStripMenuItem.Image = Properties.Resources.ordem_servico;
            this.ordemDeServiçoToolStripMenuItem.Name = "ordemDeServiçoToolStripMenuItem";
            this.ordemDeServiçoToolStripMenuItem.Size = new Size(184, 22);
            this.ordemDeServiçoToolStripMenuItem.Text = "Ordem de Serviço";
            this.ordemDeServiçoToolStripMenuItem.Click += new EventHandler(this.ordemDeServiçoToolStripMenuItem_Click);
            // 
            // responsávelTecnicoToolStripMenuItem
            // 
            this.responsávelTecnicoToolStripMenuItem.Image = Properties.Resources.responsavel_tecnico;
            this.responsávelTecnicoToolStripMenuItem.Name = "responsávelTecnicoToolStripMenuItem";
            this.responsávelTecnicoToolStripMenuItem.Size = new Size(184, 22);
            this.responsávelTecnicoToolStripMenuItem.Text = "Responsável Tecnico";
            this.responsávelTecnicoToolStripMenuItem.Click += new EventHandler(this.responsávelTecnicoToolStripMenuItem_Click);
            // 
            // relatoriosToolStripMenuItem
            // 
            this.relatoriosToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.ordensDeServicosToolStripMenuItem,
            this.registrosDeToolStripMenuItem,
            this.relatorioOSsLaboratorioToolStripMenuItem});
            this.relatoriosToolStripMenuItem.Name = "relatoriosToolStripMenuItem";
            this.relatoriosToolStripMenuItem.Size = new Size(71, 20);
            this.relatoriosToolStripMenuItem.Text = "Relatorios";
            // 
            // ordensDeServicosToolStripMenuItem
            // 
            this.ordensDeServicosToolStripMenuItem.Image = Properties.Resources.rel_ordem_servco;
            this.ordensDeServicosToolStripMenuItem.Name = "ordensDeServicosToolStripMenuItem";
            this.ordensDeServicosToolStripMenuItem.Size = new Size(246, 22);
            this.ordensDeServicosToolStripMenuItem.Text = "Ordens de Servicos";
            this.ordensDeServicosToolStripMenuItem.Click += new EventHandler(this.ordensDeServicosToolStripMenuItem_Click);
            // 
            // registrosDeToolStripMenuItem
            // 
            this.registrosDeToolStripMenuItem.Image = Properties.Resources.relatorio_aviamento;
            this.registrosDeToolStripMenuItem.Name = "registrosDeToolStripMenuItem";
            this.registrosDeToolStripMenuItem.Size = new Size(246, 22);
            this.registrosDeToolStripMenuItem.Text = "Registros de  Prescrições Ópticas";
            this.registrosDeToolStripMenuItem.Click += new EventHandler(this.registrosDeToolStripMenuItem_Click);
            // 
            // relatorioOSsLaboratorioToolStripMenuItem
            // 
            this.relatorioOSsLaboratorioToolStripMenuItem.Image = Properties.Resources.os_laboratorio;
            this.relatorioOSsLaboratorioToolStripMenuItem.Name = "relatorioOSsLaboratorioToolStripMenuItem";
            this.relatorioOSsLaboratorioToolStripMenuItem.Size = new Size(246, 22);
            this.relatorioOSsLaboratorioToolStripMenuItem.Text = "Relatorio OS's por Laboratório";
            this.relatorioOSsLaboratorioToolStripMenuItem.Click += new EventHandler(this.relatorioOSsLaboratorioToolStripMenuItem_Click);
            // 
            // termosToolStripMenuItem
            // 
            this.termosToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.termoDeToolStripMenuItem,
            this.termoAberturaFechamentoRegistrosToolStripMenuItem});
            this.termosToolStripMenuItem.Name = "termosToolStripMenuItem";
            this.termosToolStripMenuItem.Size = new Size(59, 20);
            this.termosToolStripMenuItem.Text = "Termos";
            // 
            // termoDeToolStripMenuItem
            // 
            this.termoDeToolStripMenuItem.Image = Properties.Resources.termo_aceite_cancelamento;
            this.termoDeToolStripMenuItem.Name = "termoDeToolStripMenuItem";
            this.termoDeToolStripMenuItem.Size = new Size(280, 22);
            this.termoDeToolStripMenuItem.Text = "Termo de Aceite/Cancelamento RT";
            this.termoDeToolStripMenuItem.Click += new EventHandler(this.termoDeToolStripMenuItem_Click);
            // 
            // termoAberturaFechamentoRegistrosToolStripMenuItem
            // 
            this.termoAberturaFechamentoRegistrosToolStripMenuItem.Image = Properties.Resources.termo_abertura_fechamento;
            this.termoAberturaFechamentoRegistrosToolStripMenuItem.Name = "termoAberturaFechamentoRegistrosToolStripMenuItem";
            this.termoAberturaFechamentoRegistrosToolStripMenuItem.Size = new Size(280, 22);
            this.termoAberturaFechamentoRegistrosToolStripMenuItem.Text = "Termo Abertura/Fechamento Registros";
            this.termoAberturaFechamentoRegistrosToolStripMenuItem.Click += new EventHandler(this.termoAberturaFechamentoRegistrosToolStripMenuItem_Click);
            // 
            // responsavelTecnicoToolStripMenuItem
            // 
            this.responsavelTecnicoToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.checkListOrdemDeServiçoToolStripMenuItem});
            this.responsavelTecnicoToolStripMenuItem.Name = "responsavelTecnicoToolStripMenuItem";
            this.responsavelTecnicoToolStripMenuItem.Size = new Size(129, 20);
            this.responsavelTecnicoToolStripMenuItem.Text = "Responsavel Tecnico";
            // 
            // checkListOrdemDeServiçoToolStripMenuItem
            // 
            this.checkListOrdemDeServiçoToolStripMenuItem.Image = Properties.Resources.chck_lst_os;
            this.checkListOrdemDeServiçoToolStripMenuItem.Name = "checkListOrdemDeServiçoToolStripMenuItem";
            this.checkListOrdemDeServiçoToolStripMenuItem.Size = new Size(222, 22);
            this.checkListOrdemDeServiçoToolStripMenuItem.Text = "CheckList Ordem de Serviço";
            this.checkListOrdemDeServiçoToolStripMenuItem.Click += new EventHandler(this.checkListOrdemDeServiçoToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new ToolStripItem[] {
            this.configuraçõesToolStripMenuItem});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(84, 20);
            this.toolStripMenuItem2.Text = "&Ferramentas";
            this.toolStripMenuItem2.ToolTipText = "Acesso às ferramentas do sistema.";
            // 
            // configuraçõesToolStripMenuItem
            // 
            this.configuraçõesToolStripMenuItem.Image = Properties.Resources.painel_controle;
            this.configuraçõesToolStripMenuItem.Name = "configuraçõesToolStripMenuItem";
            this.configuraçõesToolStripMenuItem.Size = new Size(171, 22);
            this.configuraçõesToolStripMenuItem.Text = "&Painel de Controle";
            this.configuraçõesToolStripMenuItem.Click += new EventHandler(this.configuraçõesToolStripMenuItem_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Location = new Point(0, 188);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new Size(577, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "StatusStrip";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new Size(39, 17);
            this.toolStripStatusLabel.Text = "Status";
            // 
            // PrincipalOticas
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.logo;
            this.BackgroundImageLayout = ImageLayout.Center;
            this.ClientSize = new Size(577, 210);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.DoubleBuffered = true;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "PrincipalOticas";
            this.Text = "Sabre Óticas";
            this.toolTip.SetToolTip(this, "Módulo de gestão de ordem  de serviços e ratreabilidades de atividades optométricas.");
            this.WindowState = FormWindowState.Maximized;
            this.ResizeEnd += new EventHandler(this.PrincipalOticas_ResizeEnd);
            this.SizeChanged += new EventHandler(this.PrincipalOticas_SizeChanged);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
