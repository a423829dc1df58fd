/*
 * Shows a generated income-statement result as a checkable tree of result groups beside either a
 * movements grid or a pie chart, with total labels under the grid. Every group is looked up in
 * Resultado.Grupos by the Name of its tree node, so the tree built from Resultado.Arvore and that
 * dictionary must agree. The Load handler needs Resultado set beforehand, and switching to or from
 * chart mode also needs Geracao and Controlador, because the result is regenerated through the
 * controller. The expand/collapse button starts a timer whose ticks widen or narrow the tree step
 * by step, and when the step finishes the mode flag flips, the tree is reloaded and the grid or
 * chart is refilled. Printing gathers the checked groups in tree order and hands them to the
 * controller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LiveCharts;
using LiveCharts.Wpf;
using GalraRex.Controle.Controladores.Relatorios;
using GalraRex.DominioProblema.Cadastros.EstruturasResultados;
using GalraRex.DominioProblema.Relatorios.DRE;

namespace GalraRex.CIH_WinForms.Relatorios.DRE
{
    public partial class FormResultadoDRE : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// False while the grid is shown beside a narrow tree, true while the wide tree and pie
        /// chart are shown; it flips only when the resize animation reaches its limit.
        /// </summary>
        private bool ArvoreEstendida;

        /// <summary>
        /// Used to regenerate the result when the view mode changes and to send the print job.
        /// </summary>
        public ControladorRelatorioDRE Controlador { get; set; }

        /// <summary>
        /// Parameters of the generation; its ArvoreEstendida is overwritten from this form before
        /// each regeneration, and its dates and structure fill the print header.
        /// </summary>
        public GeracaoDRE Geracao { get; set; }

        /// <summary>
        /// Must be set before the form loads; it is replaced whenever the tree is reloaded.
        /// </summary>
        public ResultadoDRE Resultado { get; set; }

        public FormResultadoDRE()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The tree has to be filled first, because it selects the root node, and the grid is then
        /// built for that selection.
        /// </summary>
        private void FormResultadoDRE_Load(object sender, EventArgs e)
        {
            this.PreencherArvore();
            this.PreencherMovimentacoes();
        }
        
        /// <summary>
        /// Enter moves focus forward (backward with Shift) and Escape moves it backward (forward
        /// with Shift); F1 and F2 match the button labels in the bottom bar.
        /// </summary>
        private void FormResultadoDRE_KeyDown(object sender, KeyEventArgs e)
        {
            //Enter e Esc
            if (e.KeyCode == Keys.Enter) this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            if (e.KeyCode == Keys.Escape) this.SelectNextControl(this.ActiveControl, e.Shift, true, true, true);
            switch (e.KeyCode)
            {
                case Keys.F1: this.bImprimir_Click(sender, e); break;
                case Keys.F2: this.bSair_Click(sender, e); break;
            }
        }

        /// <summary>
        /// A double-click anywhere on the grid opens a detail window for the current row, if there
        /// is one.
        /// </summary>
        private void gridMovimentacoesContas_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            MostrarResultadosSinteticos();
        }

        /// <summary>
        /// A checked node also checks every ancestor up to the root, and an unchecked node unchecks
        /// its whole subtree, so the print walk, which stops at unchecked nodes, can reach every
        /// checked node.
        /// </summary>
        private void tvEstrutura_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Checked) MarcarPais(e.Node, true);
            else MarcarFilhos(e.Node, false);

            // Only chart mode reacts to checks, because the pie shows just the checked children.
            if (this.ArvoreEstendida) this.PreencherGrafico();
        }

        /// <summary>
        /// A double-click refreshes the right-hand view for the node now selected, grid or chart
        /// depending on the mode.
        /// </summary>
        private void tvEstrutura_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            this.tvEstrutura.ExpandAll();
            if (!this.ArvoreEstendida) this.PreencherMovimentacoes();
            else this.PreencherGrafico();
        }

        /// <summary>
        /// Resizing is driven by the timer; each tick moves the tree width by one step until
        /// EstenderArvore stops it.
        /// </summary>
        private void bEstenderArvore_Click(object sender, EventArgs e)
        {
            this.timerGrow.Start();
        }

        private void timerGrow_Tick(object sender, EventArgs e)
        {
            this.EstenderArvore();
        }

        /// <summary>
        /// Re-expanding right after any collapse keeps the tree fully open, so every node stays
        /// visible.
        /// </summary>
        private void tvEstrutura_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            this.tvEstrutura.ExpandAll();
        }

        private void bImprimir_Click(object sender, EventArgs e)
        {
            this.Imprimir();
        }

        private void bSair_Click(object sender, EventArgs e)
        {
            // Disposing the form closes it.
            this.Dispose(); 
        }

        #region Métodos

        /// <summary>
        /// Rebuilds the grid columns from scratch for either account rows (analitico) or
        /// child-group rows. In both layouts column 0 is hidden and carries the data that
        /// MostrarResultadosSinteticos reads back on double-click.
        /// </summary>
        private void FormarGrade(bool analitico)
        {
            this.gridMovimentacoesContas.Rows.Clear();
            this.gridMovimentacoesContas.Columns.Clear();

            if (analitico)
            {
                // Account layout: hidden per-period list, then reduced code, account, description,
                // type, value and average.
                for (int i = 0; i < 7; i++)
                {
                    this.gridMovimentacoesContas.Columns.Add(new DataGridViewTextBoxColumn());
                }

                this.gridMovimentacoesContas.Columns[0].Visible = false;
                this.gridMovimentacoesContas.Columns[1].HeaderText = "Reduzida";
                this.gridMovimentacoesContas.Columns[2].HeaderText = "Conta";
                this.gridMovimentacoesContas.Columns[3].HeaderText = "Descrição";
                this.gridMovimentacoesContas.Columns[4].HeaderText = "Tipo";
                this.gridMovimentacoesContas.Columns[5].HeaderText = "Valor";
                this.gridMovimentacoesContas.Columns[6].HeaderText = "Média";
                this.gridMovimentacoesContas.Columns[1].Width = 70;
                this.gridMovimentacoesContas.Columns[2].Width = 100;
                this.gridMovimentacoesContas.Columns[3].Width = 210;
                this.gridMovimentacoesContas.Columns[4].Width = 50;
                this.gridMovimentacoesContas.Columns[5].Width = 85;
                this.gridMovimentacoesContas.Columns[6].Width = 85;
                this.gridMovimentacoesContas.Columns[1].ReadOnly = true;
                this.gridMovimentacoesContas.Columns[2].ReadOnly = true;
                this.gridMovimentacoesContas.Columns[3].ReadOnly = true;
                this.gridMovimentacoesContas.Columns[4].ReadOnly = true;
                this.gridMovimentacoesContas.Columns[5].ReadOnly = true;
                this.gridMovimentacoesContas.Columns[6].ReadOnly = true;
                this.gridMovimentacoesContas.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.gridMovimentacoesContas.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.gridMovimentacoesContas.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.gridMovimentacoesContas.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.gridMovimentacoesContas.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.gridMovimentacoesContas.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.gridMovimentacoesContas.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                this.gridMovimentacoesContas.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.gridMovimentacoesContas.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.gridMovimentacoesContas.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                // Fill weights only matter for the one Fill column here (Descrição); the others
                // keep their fixed widths.
                this.gridMovimentacoesContas.Columns[1].FillWeight = 10;
                this.gridMovimentacoesContas.Columns[2].FillWeight = 15;
                this.gridMovimentacoesContas.Columns[3].FillWeight = 35;
                this.gridMovimentacoesContas.Columns[4].FillWeight = 10;
                this.gridMovimentacoesContas.Columns[5].FillWeight = 15;
                this.gridMovimentacoesContas.Columns[6].FillWeight = 15;
            }
            else
            {
                // Group layout: hidden child node key, then description, credits, debits, balance
                // and average.
                for (int i = 0; i < 6; i++)
                {
                    this.gridMovimentacoesContas.Columns.Add(new DataGridViewTextBoxColumn());
                }

                this.gridMovimentacoesContas.Columns[0].Visible = false;
                this.gridMovimentacoesContas.Columns[1].HeaderText = "Descrição";
                this.gridMovimentacoesContas.Columns[2].HeaderText = "Créditos";
                this.gridMovimentacoesContas.Columns[3].HeaderText = "Débitos";
                this.gridMovimentacoesContas.Columns[4].HeaderText = "Saldo";
                this.gridMovimentacoesContas.Columns[5].HeaderText = "Média";
                this.gridMovimentacoesContas.Columns[1].Width = 260;
                this.gridMovimentacoesContas.Columns[2].Width = 85;
                this.gridMovimentacoesContas.Columns[3].Width = 85;
                this.gridMovimentacoesContas.Columns[4].Width = 85;
                this.gridMovimentacoesContas.Columns[5].Width = 85;
                this.gridMovimentacoesContas.Columns[1].ReadOnly = true;
                this.gridMovimentacoesContas.Columns[2].ReadOnly = true;
                this.gridMovimentacoesContas.Columns[3].ReadOnly = true;
                this.gridMovimentacoesContas.Columns[4].ReadOnly = true;
                this.gridMovimentacoesContas.Columns[5].ReadOnly = true;
                this.gridMovimentacoesContas.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.gridMovimentacoesContas.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.gridMovimentacoesContas.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.gridMovimentacoesContas.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.gridMovimentacoesContas.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                this.gridMovimentacoesContas.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.gridMovimentacoesContas.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.gridMovimentacoesContas.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.gridMovimentacoesContas.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.gridMovimentacoesContas.Columns[1].FillWeight = 60;
                this.gridMovimentacoesContas.Columns[2].FillWeight = 10;
                this.gridMovimentacoesContas.Columns[3].FillWeight = 10;
                this.gridMovimentacoesContas.Columns[4].FillWeight = 10;
                this.gridMovimentacoesContas.Columns[5].FillWeight = 10;
            }
        }

        /// <summary>
        /// Fills the grid for the selected node: a leaf lists the accounts of its group, any other
        /// node lists one row per direct child group. The labels under the grid show the selected
        /// group's own totals.
        /// </summary>
        private void PreencherMovimentacoes()
        {
            // Throws if the selected node's Name has no entry in Resultado.Grupos.
            GrupoResultados grupoResultados = this.Resultado.Grupos[this.tvEstrutura.SelectedNode.Name];

            // Credit and debit totals exist only for the group view, so they are hidden for a
            // leaf.
            this.txtTotalCreditos.Visible = this.tvEstrutura.SelectedNode.Nodes.Count > 0;
            this.txtTotalDebitos.Visible = this.tvEstrutura.SelectedNode.Nodes.Count > 0;

            if (this.tvEstrutura.SelectedNode.Nodes.Count == 0)
            {
                this.FormarGrade(true);
                foreach (ResultadoContas resultadoContas in grupoResultados.ResultadosContas)
                {
                    int i = this.gridMovimentacoesContas.Rows.Add();
                    // The per-period result list is kept in the hidden column so a double-click
                    // can open it without another lookup.
                    this.gridMovimentacoesContas.Rows[i].Cells[0].Value = resultadoContas.Resultados;
                    this.gridMovimentacoesContas.Rows[i].Cells[1].Value = resultadoContas.Conta.ContaReduzida;
                    this.gridMovimentacoesContas.Rows[i].Cells[2].Value = resultadoContas.Conta.Conta;
                    this.gridMovimentacoesContas.Rows[i].Cells[3].Value = resultadoContas.Conta.Nome;
                    this.gridMovimentacoesContas.Rows[i].Cells[4].Value = resultadoContas.Conta.TipoConta;
                    // The format groups thousands and keeps two decimals with the current
                    // culture's separators, e.g. 1234.5 shows as 1.234,50 under a Brazilian
                    // culture.
                    this.gridMovimentacoesContas.Rows[i].Cells[5].Value = string.Format("{0:0,0.00}", resultadoContas.Saldo);
                    this.gridMovimentacoesContas.Rows[i].Cells[6].Value = string.Format("{0:0,0.00}", resultadoContas.Media);
                }
                this.gridMovimentacoesContas.AllowUserToAddRows = false;
                // The average shown is the group balance divided by its number of accounts, e.g.
                // 900,00 over 3 accounts gives 300,00.
                this.txtTotalMedia.Text = string.Format("{0:0,0.00}", (grupoResultados.Saldo / grupoResultados.ResultadosContas.Count));
            }
            else
            {
                this.FormarGrade(false);
                for (int i = 0; i < this.tvEstrutura.SelectedNode.Nodes.Count; i++)
                {
                    // Each child group is read through its node Name, the same key stored in the
                    // hidden column.
                    GrupoResultados grupoResultados2 = this.Resultado.Grupos[this.tvEstrutura.SelectedNode.Nodes[i].Name];
                    int rowIndex = this.gridMovimentacoesContas.Rows.Add();
                    // Storing the child key lets MostrarResultadosSinteticos find both the group
                    // and its tree node later.
                    this.gridMovimentacoesContas.Rows[rowIndex].Cells[0].Value = this.tvEstrutura.SelectedNode.Nodes[i].Name;
                    this.gridMovimentacoesContas.Rows[rowIndex].Cells[1].Value = grupoResultados2.Descricao;
                    this.gridMovimentacoesContas.Rows[rowIndex].Cells[2].Value = string.Format("{0:0,0.00}", grupoResultados2.Creditos);
                    this.gridMovimentacoesContas.Rows[rowIndex].Cells[3].Value = string.Format("{0:0,0.00}", grupoResultados2.Debitos);
                    this.gridMovimentacoesContas.Rows[rowIndex].Cells[4].Value = string.Format("{0:0,0.00}", grupoResultados2.Saldo);
                    this.gridMovimentacoesContas.Rows[rowIndex].Cells[5].Value = string.Format("{0:0,0.00}", grupoResultados2.Media);
                }

                this.gridMovimentacoesContas.AllowUserToAddRows = false;
                this.txtTotalCreditos.Text = string.Format("{0:0,0.00}", grupoResultados.Creditos);
                this.txtTotalDebitos.Text = string.Format("{0:0,0.00}", grupoResultados.Debitos);
                // Here the divisor is the number of direct children, e.g. a balance of 1.200,00
                // over 4 children gives 300,00.
                this.txtTotalMedia.Text = string.Format("{0:0,0.00}", (grupoResultados.Saldo / this.tvEstrutura.SelectedNode.Nodes.Count));
            }

            this.txtDescricaoTotalizador.Text = grupoResultados.DescricaoTotalizador;
            this.txtTotalSaldo.Text = string.Format("{0:0,0.00}", grupoResultados.Saldo);
            // The tree is kept fully expanded after every refill.
            this.tvEstrutura.ExpandAll();
        }

        /// <summary>
        /// Replaces the tree with the node tree held by the current result, selects its root and
        /// checks every node. It resets any previous selection and checks, so it runs both at load
        /// and after each regeneration.
        /// </summary>
        private void PreencherArvore()
        {
            this.tvEstrutura.Nodes.Clear();
            this.tvEstrutura.Nodes.Add(this.Resultado.Arvore);
            this.tvEstrutura.ExpandAll();
            // The root is selected so that PreencherMovimentacoes and PreencherGrafico always have
            // a SelectedNode to read.
            this.tvEstrutura.SelectedNode = this.tvEstrutura.Nodes[0];
            this.MarcarTodos();
        }

        /// <summary>
        /// Opens a modal detail window for the current grid row; the kind of window depends on
        /// whether the selected tree node is a leaf, which decides the grid layout too.
        /// </summary>
        private void MostrarResultadosSinteticos()
        {
            if (this.gridMovimentacoesContas.CurrentRow == null) return;

            // A leaf means the grid is in account layout, so column 0 holds a per-period list and
            // columns 2 and 3 hold account and description.
            if (this.tvEstrutura.SelectedNode.Nodes.Count == 0)
            {
                //conta analítica
                FormResultadoPorPeriodo formResultadoPorPeriodo = new FormResultadoPorPeriodo();
                formResultadoPorPeriodo.Text = this.gridMovimentacoesContas.Rows[this.gridMovimentacoesContas.CurrentRow.Index].Cells[2].Value.ToString() + " - " + this.gridMovimentacoesContas.Rows[this.gridMovimentacoesContas.CurrentRow.Index].Cells[3].Value.ToString();
                // The cast relies on FormarGrade(true) having put resultadoContas.Resultados in
                // the hidden column.
                formResultadoPorPeriodo.Resultados = (List<ResultadoPorPeriodo>)this.gridMovimentacoesContas.Rows[this.gridMovimentacoesContas.CurrentRow.Index].Cells[0].Value;
                formResultadoPorPeriodo.ShowDialog();
            }
            else
            {
                FormResultadosSinteticos formResultadosSinteticos = new FormResultadosSinteticos();
                // In group layout the hidden column holds the child node's Name, used both as the
                // dictionary key and as the node key below.
                string path = this.gridMovimentacoesContas.Rows[this.gridMovimentacoesContas.CurrentRow.Index].Cells[0].Value.ToString();
                GrupoResultados grupoResultados = this.Resultado.Grupos[path];
                List<GrupoResultados> list = new List<GrupoResultados>();

                // A child with accounts is shown as one pseudo-group per account with description,
                // credits, debits and balance copied over; otherwise its own child groups are
                // listed.
                if (grupoResultados.ResultadosContas.Count > 0)
                {
                    foreach (ResultadoContas current in grupoResultados.ResultadosContas)
                    {
                        GrupoResultados grupoResultados2 = new GrupoResultados();
                        grupoResultados2.Descricao = current.Conta.Nome;
                        grupoResultados2.Creditos = current.Creditos;
                        grupoResultados2.Debitos = current.Debitos;
                        grupoResultados2.Saldo = current.Saldo;
                        list.Add(grupoResultados2);
                    }
                }
                else
                {
                    // The string indexer finds the child node by its key, which equals the Name
                    // stored in the hidden column.
                    for (int i = 0; i < this.tvEstrutura.SelectedNode.Nodes[path].Nodes.Count; i++)
                    {
                        list.Add(this.Resultado.Grupos[this.tvEstrutura.SelectedNode.Nodes[path].Nodes[i].Name]);
                    }
                }

                // The window title is the description from column 1 of the clicked row.
                formResultadosSinteticos.Text = this.gridMovimentacoesContas.Rows[this.gridMovimentacoesContas.CurrentRow.Index].Cells[1].Value.ToString();
                formResultadosSinteticos.Grupos = list;
                formResultadosSinteticos.ShowDialog();
            }
        }

        /// <summary>
        /// Rebuilds the pie for the selected node: a node with children gets one slice per checked
        /// child, and a leaf gets one slice per account in its group. A leaf whose group has no
        /// accounts leaves the current series in place.
        /// </summary>
        private void PreencherGrafico()
        {
            // Each slice label shows the value and its share of the pie, e.g. 250 out of a total
            // of 1000 shows as 250 with a 25% share, formatted by the current culture.
            Func<ChartPoint, string> labelPoint = (ChartPoint chartPoint) => string.Format("{0} ({1:P})", chartPoint.Y, chartPoint.Participation);
            if (this.tvEstrutura.SelectedNode.Nodes.Count > 0)
            {
                this.pieChart.Series = new SeriesCollection();
                foreach (TreeNode treeNode in this.tvEstrutura.SelectedNode.Nodes)
                {
                    if (treeNode.Checked)
                    {
                        GrupoResultados grupoResultados = this.Resultado.Grupos[treeNode.Name];
                        PieSeries pieSeries = new PieSeries();
                        pieSeries.Title = grupoResultados.Descricao;
                        // Slices use the absolute balance, so a debit balance of -300 counts as
                        // 300 of the pie.
                        pieSeries.Values = new ChartValues<double>
                        {
                            Math.Abs(grupoResultados.Saldo)
                        };
                        // Group slices show data labels; account slices below do not, and neither
                        // shows a legend.
                        pieSeries.DataLabels = true;
                        pieSeries.LabelPoint = labelPoint;
                        this.pieChart.Series.Add(pieSeries);
                    }
                }

                this.pieChart.LegendLocation = LegendLocation.None;
            }
            else if (this.Resultado.Grupos[this.tvEstrutura.SelectedNode.Name].ResultadosContas.Count > 0)
            {
                this.pieChart.Series = new SeriesCollection();
                GrupoResultados grupoResultados2 = this.Resultado.Grupos[this.tvEstrutura.SelectedNode.Name];
                foreach (ResultadoContas current in grupoResultados2.ResultadosContas)
                {
                    PieSeries pieSeries2 = new PieSeries();
                    pieSeries2.Title = current.Conta.Nome;
                    pieSeries2.Values = new ChartValues<double>
                    {
                        Math.Abs(current.Saldo)
                    };
                    pieSeries2.DataLabels = false;
                    pieSeries2.LabelPoint = labelPoint;
                    this.pieChart.Series.Add(pieSeries2);
                }
                this.pieChart.LegendLocation = LegendLocation.None;
            }
        }

        /// <summary>
        /// Regenerates the result for the current mode and rebuilds the tree from it, which resets
        /// selection to the root and checks every node again.
        /// </summary>
        private void RecarregarArvore()
        {
            // The mode flag is copied in before generating, so the controller builds the result
            // for the view about to be shown.
            this.Geracao.ArvoreEstendida = this.ArvoreEstendida;
            this.Resultado = this.Controlador.GerarDRE(this.Geracao);
            this.PreencherArvore();
        }

        /// <summary>
        /// Runs once per timer tick and moves the tree width 10 pixels toward the other mode.
        /// Expanding starts at the designer width of 281 and stops at 531 after 25 ticks, the first
        /// width at or above 523; collapsing steps from there back down to 281.
        /// </summary>
        private void EstenderArvore()
        {
            // The flag still holds the old mode here, so the total labels hide while expanding and
            // reappear while collapsing.
            this.txtDescricaoTotalizador.Visible = this.ArvoreEstendida;
            this.txtTotalCreditos.Visible = this.ArvoreEstendida;
            this.txtTotalDebitos.Visible = this.ArvoreEstendida;
            this.txtTotalMedia.Visible = this.ArvoreEstendida;
            this.txtTotalSaldo.Visible = this.ArvoreEstendida;

            if (!this.ArvoreEstendida)
            {
                this.gridMovimentacoesContas.Visible = false;
                this.bEstenderArvore.Visible = false;
                // The grid and button stay hidden during the animation and Refresh repaints each
                // step at once.
                this.tvEstrutura.Width += 10;
                this.Refresh();
                // Reaching the limit flips the mode, places the button beside the new tree edge
                // with the opposite arrow, and stops the timer before reloading.
                if (this.tvEstrutura.Width >= 523)
                {
                    this.bEstenderArvore.Left = this.tvEstrutura.Width + 8;
                    this.bEstenderArvore.Text = "«";
                    this.bEstenderArvore.Refresh();
                    this.bEstenderArvore.Visible = true;
                    this.pieChart.Visible = true;
                    this.ArvoreEstendida = !this.ArvoreEstendida;
                    this.timerGrow.Stop();
                    this.Refresh();
                    this.tvEstrutura.Focus();
                    // The reload has to come after the flag flip and before the chart, because
                    // PreencherGrafico reads the new Resultado and the root selected by
                    // PreencherArvore.
                    this.RecarregarArvore();
                    this.PreencherGrafico();
                }
            }
            else
            {
                this.pieChart.Visible = false;
                this.bEstenderArvore.Visible = false;
                // Collapsing shrinks by the same 10-pixel step until the width is back at 281 or
                // less.
                this.tvEstrutura.Width -= 10;
                this.Refresh();
                if (this.tvEstrutura.Width <= 281)
                {
                    this.bEstenderArvore.Left = this.tvEstrutura.Width + 8;
                    this.bEstenderArvore.Text = "»";
                    this.bEstenderArvore.Visible = true;
                    this.gridMovimentacoesContas.Visible = true;
                    // Old slices are cleared so that a later switch back to the chart starts
                    // empty.
                    this.pieChart.Series.Clear();
                    this.ArvoreEstendida = !this.ArvoreEstendida;
                    this.timerGrow.Stop();
                    this.Refresh();
                    // The grid is refilled after the reload, so it shows the root of the newly
                    // generated result.
                    this.RecarregarArvore();
                    this.PreencherMovimentacoes();
                    this.tvEstrutura.Focus();
                }
            }
        }

        /// <summary>
        /// Sets the checked state of every descendant, depth first; the node passed in is not
        /// changed.
        /// </summary>
        private void MarcarFilhos(TreeNode arvore, bool marcar)
        {
            for (int i = 0; i < arvore.Nodes.Count; i++)
            {
                arvore.Nodes[i].Checked = marcar;
                this.MarcarFilhos(arvore.Nodes[i], marcar);
            }
        }

        /// <summary>
        /// Sets the checked state of every ancestor up to the root; the node passed in is not
        /// changed.
        /// </summary>
        private void MarcarPais(TreeNode arvore, bool marcar)
        {
            if (arvore.Parent != null)
            {
                arvore.Parent.Checked = marcar;
                this.MarcarPais(arvore.Parent, marcar);
            }
        }

        /// <summary>
        /// Checks the root and its whole subtree, so a fresh tree starts with everything selected
        /// for chart and print.
        /// </summary>
        private void MarcarTodos()
        {
            this.tvEstrutura.Nodes[0].Checked = true;
            this.MarcarFilhos(this.tvEstrutura.Nodes[0], true);
        }

        /// <summary>
        /// Appends the checked groups to the list in pre-order, each parent before its children. An
        /// unchecked node ends its branch, so checked nodes below it are left out.
        /// </summary>
        private void ObterGruposSelecionados(List<GrupoResultados> grupos, TreeNode arvore)
        {
            if (arvore.Checked)
            {
                // A copy is edited so that the padded description and the Analitico flag never
                // reach the dictionary shared by the grid and chart.
                GrupoResultados grupoResultados = this.Resultado.Grupos[arvore.Name].ObterCopia();
                grupoResultados.Analitico = (arvore.Nodes.Count == 0);
                // One leading space per level indents the description, e.g. Nivel 2 turns
                // "Receitas" into "  Receitas".
                for (int i = 0; i < grupoResultados.Nivel; i++)
                {
                    grupoResultados.Descricao = " " + grupoResultados.Descricao;
                }
                grupos.Add(grupoResultados);
                foreach (TreeNode arvore2 in arvore.Nodes)
                {
                    this.ObterGruposSelecionados(grupos, arvore2);
                }
            }
        }

        /// <summary>
        /// Asks for print settings in a modal window and, when it yields a print object, fills it
        /// with the checked groups, header fields and structure before passing it to the
        /// controller.
        /// </summary>
        private void Imprimir()
        {
            FormConfiguracaoImpressaoDRE formConfiguracaoImpressaoDRE = new FormConfiguracaoImpressaoDRE();
            formConfiguracaoImpressaoDRE.ShowDialog();
            ImpressaoRelatorioDRE impressao = formConfiguracaoImpressaoDRE.Impressao;
            // When the settings window yields no print object, nothing is printed.
            if (impressao != null)
            {
                // The walk starts at the root, so the list follows the tree order of the checked
                // nodes.
                this.ObterGruposSelecionados(impressao.Grupos, this.tvEstrutura.Nodes[0]);
                impressao.RelatorioPadrao.DataEmissao = DateTime.Today;
                // The period text joins the generation's start and end dates in the short date
                // format of the current culture.
                impressao.RelatorioPadrao.Periodo = this.Geracao.DataInicial.ToShortDateString() + " até " + this.Geracao.DataFinal.ToShortDateString();
                impressao.RelatorioPadrao.Rodape = "Empresa Modelo Software - " + DateTime.Today.Year.ToString();
                // The structure line joins the structure value and its description with a dash.
                impressao.Estrutura = this.Geracao.Estrutura.ToString() + " - " + this.Geracao.DescricaoEstrutura;
                this.Controlador.ImprimirDRE(impressao);
            }
        }

        #endregion
    }
}
