/*
 * Edits a result structure as a TreeView whose nodes mirror GrupoResultados objects held in
 * Grupos, keyed by each node's Name. NovoNo hands out the keys: it bumps proximaChave, registers
 * the group, and returns a node carrying that key, so GrupoSelecionado can resolve it later. Group
 * and account handlers change the selected group in place and raise flags on Alteracoes.
 * ObterObjetoTela passes the dictionary, the root node and those flags to the entity after
 * stamping depths with DefinirNiveis. LimparCampos and PreencherTela replace dictionary, flags and
 * tree together, because a node whose Name is missing from Grupos makes the lookup throw.
 */
using GalraRex.CIH_WinForms.Consultas;
using GalraRex.Controle.Controladores.Cadastros.EstruturasResultados;
using GalraRex.DominioProblema.Cadastros;
using GalraRex.DominioProblema.Cadastros.EstruturasResultados;
using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Relatorios.DRE;
using GalraRex.DominioProblema.Views;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalraRex.CIH_WinForms.Cadastros.EstruturasResultados
{
    /// <summary>
    /// Maintenance of the result structures (DRE): a tree of groups under a root group, each
    /// group with the ledger accounts it totals. Tree nodes are named by the key of their group
    /// in Grupos, which is how the mapper walks the tree when it saves.
    /// </summary>
    public partial class FormCadEstruturasResultados : FormCadastro
    {
        /// <summary>
        /// Maps node Name to group. It is replaced together with the tree, so each node in the tree
        /// must have its key here.
        /// </summary>
        private Dictionary<string, GrupoResultados> Grupos = new Dictionary<string, GrupoResultados>();
        /// <summary>
        /// Kinds of change made since the last clear or load; ObterObjetoTela hands the same
        /// instance to the entity.
        /// </summary>
        private AlteracaoEstruturaDRE Alteracoes = new AlteracaoEstruturaDRE();
        /// <summary>
        /// Not reset when Grupos is replaced, so keys issued by NovoNo never repeat within one form
        /// instance.
        /// </summary>
        private int proximaChave;

        #region "Construtor"

        /// <summary>
        /// The base-class control fields are filled before IniciarTela runs, so they are already
        /// set during that call.
        /// </summary>
        public FormCadEstruturasResultados(ETipoChamadaCadastro tipoChamada = ETipoChamadaCadastro.Padrao, EstruturaResultados entidade = null)
        {
            InitializeComponent();

            TipoCadastro = ETipoCadastro.EstruturaResultados;
            TipoChamada = tipoChamada;
            Controlador = new ControladorCadEstruturasResultados();
            Entidade = entidade;

            PreencherComponentesPai();
            IniciarTela();
        }
        #endregion

        #region "Legendas"

        /// <summary>
        /// Copies the designer's controls into the base-class fields of the same names, which this
        /// class's own fields hide.
        /// </summary>
        private void PreencherComponentesPai()
        {
            base.txtCodigo = this.txtCodigo;
            base.bPesquisar = this.bPesquisar;
            base.bInserir = this.bInserir;
            base.bAlterar = this.bAlterar;
            base.bExcluir = this.bExcluir;
            base.bCancelar = this.bCancelar;
            base.bSalvar = this.bSalvar;
            base.bImprimir = this.bImprimir;
            base.bSair = this.bSair;
            base.lblF1 = this.lblF1;
            base.lblF2 = this.lblF2;
            base.lblF3 = this.lblF3;
            base.lblF4 = this.lblF4;
            base.lblF5 = this.lblF5;
            base.lblF6 = this.lblF6;
            base.lblF7 = this.lblF7;
            base.lblF8 = this.lblF8;
        }

        private void bPesquisar_Click(object sender, EventArgs e)
        {
            Pesquisar(sender, e);
        }

        private void bInserir_Click(object sender, EventArgs e)
        {
            Inserir(sender, e);
        }

        private void bAlterar_Click(object sender, EventArgs e)
        {
            Alterar(sender, e);
        }

        private void bExcluir_Click(object sender, EventArgs e)
        {
            Excluir(sender, e);
        }

        private void bCancelar_Click(object sender, EventArgs e)
        {
            Cancelar(sender, e);
        }

        private void bSalvar_Click(object sender, EventArgs e)
        {
            Salvar(sender, e);
        }

        private void bSair_Click(object sender, EventArgs e)
        {
            Sair(sender, e);
        }
        #endregion

        #region "Grupos"

        private GrupoResultados GrupoSelecionado
        {
            // Null when no node is selected; otherwise the indexer throws KeyNotFoundException if
            // the node's Name is not a key of Grupos.
            get { return treeGrupos.SelectedNode == null ? null : Grupos[treeGrupos.SelectedNode.Name]; }
        }

        private TreeNode NovoNo(GrupoResultados grupo)
        {
            // Pre-increment: with proximaChave at 0, the first call yields "N1" and leaves the
            // counter at 1.
            string chave = "N" + (++proximaChave).ToString();
            Grupos.Add(chave, grupo);
            // Text shows the description, while Name carries the dictionary key.
            return new TreeNode(grupo.Descricao) { Name = chave };
        }

        private void treeGrupos_AfterSelect(object sender, TreeViewEventArgs e)
        {
            GrupoResultados grupo = GrupoSelecionado;

            txtDescricaoGrupo.Text = grupo.Descricao;
            txtDescricaoTotalizador.Text = grupo.DescricaoTotalizador;
            // Rebuilding the grid from Contas keeps each row index equal to the list index, which
            // bRemoverConta depends on.
            PreencherGradeContas(grupo);
        }

        private void PreencherGradeContas(GrupoResultados grupo)
        {
            gridContas.Rows.Clear();

            foreach (ContaContabil conta in grupo.Contas)
                gridContas.Rows.Add(conta.Conta, conta.Nome);
        }

        /// <summary>
        /// A new group goes under the selected one (under the root when nothing is selected).
        /// </summary>
        private void bAdicionarGrupo_Click(object sender, EventArgs e)
        {
            // Only the group description is required; the totalizer description may stay empty.
            if (txtDescricaoGrupo.Text == "")
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "A descrição do grupo deve ser informada!");
                return;
            }

            // Nodes[0] is the root node; with no selection, the new group is attached directly
            // under it.
            TreeNode pai = treeGrupos.SelectedNode ?? treeGrupos.Nodes[0];
            GrupoResultados grupo = new GrupoResultados();
            grupo.Descricao = txtDescricaoGrupo.Text;
            grupo.DescricaoTotalizador = txtDescricaoTotalizador.Text;

            TreeNode no = NovoNo(grupo);
            pai.Nodes.Add(no);
            pai.Expand();
            // Selecting the new node raises AfterSelect, which reloads the boxes and an empty
            // account grid from the new group.
            treeGrupos.SelectedNode = no;
            Alteracoes.InserirGrupo = true;
        }

        private void bAlterarGrupo_Click(object sender, EventArgs e)
        {
            GrupoResultados grupo = GrupoSelecionado;

            if (grupo == null || txtDescricaoGrupo.Text == "")
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Selecione o grupo e informe sua descrição!");
                return;
            }

            grupo.Descricao = txtDescricaoGrupo.Text;
            grupo.DescricaoTotalizador = txtDescricaoTotalizador.Text;
            // Keeps the node caption in step with the edited description.
            treeGrupos.SelectedNode.Text = grupo.Descricao;
            Alteracoes.AlteracaoGrupo = true;
        }

        /// <summary>
        /// The root group stands for the structure itself and is not removed.
        /// </summary>
        private void bRemoverGrupo_Click(object sender, EventArgs e)
        {
            TreeNode no = treeGrupos.SelectedNode;

            // The root has no Parent, so it is skipped, and so is a click with nothing selected.
            if (no == null || no.Parent == null)
                return;

            // The whole subtree leaves the view, but those groups' entries stay in Grupos.
            no.Remove();
            Alteracoes.RemoverGrupo = true;
        }

        private void txtCodigoContaContabil_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Return is the Enter key.
            if (e.KeyCode == Keys.Return)
                AdicionarConta();
        }

        private void bAdicionarConta_Click(object sender, EventArgs e)
        {
            AdicionarConta();
        }

        /// <summary>
        /// Enter on an empty box opens the account search; the account found joins the selected
        /// group.
        /// </summary>
        private void AdicionarConta()
        {
            GrupoResultados grupo = GrupoSelecionado;

            if (grupo == null)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Selecione o grupo da conta!");
                return;
            }

            if (txtCodigoContaContabil.Text == "")
            {
                FormConsultaCadastroGeral tela = new FormConsultaCadastroGeral(ETipoCadastro.ContaContabil);
                tela.ShowDialog(this);
                // CodigoSelecionadoS is null when the dialog closes without a choice; it becomes
                // "", and the check below then stops the method.
                txtCodigoContaContabil.Text = tela.CodigoSelecionadoS ?? "";
                tela.Dispose();

                if (txtCodigoContaContabil.Text == "")
                    return;
            }

            // A null result means the code matched no account.
            ContaContabil conta = ((ControladorCadEstruturasResultados)Controlador).ObterContaContabil(txtCodigoContaContabil.Text);

            if (conta == null)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Registro não encontrado");
            }
            else
            {
                // Nothing checks for duplicates, so the same account can appear twice in a group.
                grupo.Contas.Add(conta);
                PreencherGradeContas(grupo);
                Alteracoes.AlteracaoGrupo = true;
            }

            // Cleared and refocused whether or not the account was found, ready for the next code.
            txtCodigoContaContabil.Text = "";
            txtCodigoContaContabil.Focus();
        }

        private void bRemoverConta_Click(object sender, EventArgs e)
        {
            GrupoResultados grupo = GrupoSelecionado;

            if (grupo != null && gridContas.CurrentRow != null)
            {
                // Row order mirrors Contas, so removing the current row at index 2 removes
                // Contas[2].
                grupo.Contas.RemoveAt(gridContas.CurrentRow.Index);
                PreencherGradeContas(grupo);
                Alteracoes.AlteracaoGrupo = true;
            }
        }

        /// <summary>
        /// Each group's level is its depth in the tree; the mapper stores it with the group.
        /// </summary>
        private void DefinirNiveis(TreeNode no)
        {
            // TreeNode.Level counts from zero at the root. For example, the root is 0, its
            // children are 1, and their children are 2.
            Grupos[no.Name].Nivel = no.Level;

            foreach (TreeNode filho in no.Nodes)
                DefinirNiveis(filho);
        }
        #endregion

        #region "Demais Métodos"

        protected override void AtivarEdicaoCampos(bool ativar)
        {
            txtDescricao.Enabled = ativar;
            txtDescricaoGrupo.Enabled = ativar;
            txtDescricaoTotalizador.Enabled = ativar;
            txtCodigoContaContabil.Enabled = ativar;
            bAdicionarGrupo.Enabled = ativar;
            bAlterarGrupo.Enabled = ativar;
            bRemoverGrupo.Enabled = ativar;
            bAdicionarConta.Enabled = ativar;
            bRemoverConta.Enabled = ativar;

            // Focus goes only to the structure description when editing is turned on.
            if (ativar)
                txtDescricao.Focus();
        }

        /// <summary>
        /// A cleared screen holds only the root group, named after the structure when it is saved.
        /// </summary>
        protected override void LimparCampos()
        {
            txtCodigo.Text = "";
            txtDescricao.Text = "";
            txtDescricaoGrupo.Text = "";
            txtDescricaoTotalizador.Text = "";
            txtCodigoContaContabil.Text = "";
            gridContas.Rows.Clear();

            // Dictionary and flags are replaced before the tree is rebuilt, so old keys cannot
            // resolve against the new tree.
            Grupos = new Dictionary<string, GrupoResultados>();
            Alteracoes = new AlteracaoEstruturaDRE();
            treeGrupos.Nodes.Clear();
            // Under Mono, Clear leaves SelectedNode on the removed node, where new groups would hang.
            treeGrupos.SelectedNode = null;
            // The root is created through NovoNo, so it is registered in Grupos and can be
            // selected and renamed like any group.
            treeGrupos.Nodes.Add(NovoNo(new GrupoResultados() { Descricao = "RESULTADO" }));
        }

        protected override Retorno VerificarCampos()
        {
            // Only the structure description is checked; an empty tree under the root is accepted.
            if (txtDescricao.Text == "")
                return new Retorno(false, "A descrição deve ser informada!");

            return new Retorno(true);
        }

        protected override object ObterObjetoTela()
        {
            EstruturaResultados entidade = new EstruturaResultados();

            // An empty code box leaves Codigo at its default; otherwise the text must parse as a
            // long.
            if (txtCodigo.Text != "")
                entidade.Codigo = long.Parse(txtCodigo.Text);

            entidade.Descricao = txtDescricao.Text;
            // The same dictionary instance the screen edits is handed over, not a copy.
            entidade.Grupos = Grupos;
            entidade.Arvore = treeGrupos.Nodes[0];
            entidade.AlteracaoEstruturaDRE = Alteracoes;
            // Runs last, after the root is assigned, so every group reachable from it carries its
            // current depth.
            DefinirNiveis(entidade.Arvore);

            return entidade;
        }

        protected override void PreencherTela(object entidade)
        {
            var objTela = (EstruturaResultados)entidade;

            // A code of zero or less leaves the box blank.
            if (objTela.Codigo > 0)
                txtCodigo.Text = objTela.Codigo.ToString();

            txtDescricao.Text = objTela.Descricao;
            // No group is selected in the new tree, so the last structure's group is not shown.
            txtDescricaoGrupo.Text = "";
            txtDescricaoTotalizador.Text = "";
            gridContas.Rows.Clear();

            // The entity's dictionary is adopted, so the node Names in its Arvore must be keys of
            // it.
            Grupos = objTela.Grupos;
            Alteracoes = new AlteracaoEstruturaDRE();
            treeGrupos.Nodes.Clear();
            // Clearing the nodes does not reset the selection in every runtime, so it is cleared
            // explicitly, as in LimparCampos.
            treeGrupos.SelectedNode = null;

            // Without a tree the view stays empty and has no root node.
            if (objTela.Arvore != null)
            {
                // Clone copies the node with its subtree, Names included, so the keys still
                // resolve while the entity's own node stays out of this TreeView.
                treeGrupos.Nodes.Add((TreeNode)objTela.Arvore.Clone());
                treeGrupos.ExpandAll();
            }
        }
        #endregion
    }
}
