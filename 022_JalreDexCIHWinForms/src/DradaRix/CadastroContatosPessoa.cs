// DradaRix person phone and address panels (namespace DradaRix.CIH_WinForms, missing from the
// given code; written here for the JalreDex screens): each lists the items of the person shown.
using System.Collections.Generic;
using System.Windows.Forms;
using DradaRix.Controle.Interfaces.CIH;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Win;
using JalteTia.Enumeradores.Apresentacao;

namespace DradaRix.CIH_WinForms
{
    /// <summary>
    /// Grid of a person's items (phones or addresses).
    /// </summary>
    public abstract class CadastroContatosPessoa<T> : SbUserControl
    {
        /// <summary>
        /// Read-only grid with a single column, filled through bsItens; users cannot add rows in
        /// it.
        /// </summary>
        private readonly DataGridView grdItens = new DataGridView();
        private readonly BindingSource bsItens = new BindingSource();
        /// <summary>
        /// Same list instance that bsItens is bound to, so row index n in the grid is item n here.
        /// </summary>
        private List<T> _itens = new List<T>();

        protected CadastroContatosPessoa()
        {
            grdItens.Dock = DockStyle.Fill;
            grdItens.ReadOnly = true;
            grdItens.AllowUserToAddRows = false;
            grdItens.AutoGenerateColumns = false;
            // The header is the item interface's name without its first letter: ITelefone gives
            // "Telefone" and IEndereco gives "Endereco".
            grdItens.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = typeof(T).Name.Substring(1), DataPropertyName = "Descricao", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            // Each cell's text is replaced by the item's ToString, whatever the bound property
            // yields; the index check skips header cells (RowIndex -1) and any row outside the
            // current list.
            grdItens.CellFormatting += (s, e) => { if (e.RowIndex >= 0 && e.RowIndex < _itens.Count) e.Value = _itens[e.RowIndex].ToString(); };
            grdItens.DataSource = bsItens;
            Controls.Add(grdItens);
        }

        public BindingSource ObtenhaGrade()
        {
            return bsItens;
        }

        public long Codigo { get; set; }

        /// <summary>
        /// Always the observation state, whatever the panel holds.
        /// </summary>
        public EnumeradorEstadosTela StatusTela
        {
            get { return EnumeradorEstadosTela.Observacao; }
        }

        /// <summary>
        /// Hands out a copy, so callers that add or remove entries do not change the list the grid
        /// shows.
        /// </summary>
        protected IList<T> ObtenhaItens()
        {
            return new List<T>(_itens);
        }

        protected void DefinaItens(IList<T> itens)
        {
            // Copies the given list so later changes to the caller's list do not reach the grid;
            // null becomes an empty list.
            _itens = itens == null ? new List<T>() : new List<T>(itens);
            // Rebinding to the new list makes the grid redraw with the new items.
            bsItens.DataSource = _itens;
        }

        public void ExibaInconsistencias(IList<string> inconsistencias)
        {
            // One inconsistency per line in a single warning box.
            MessageBox.Show(string.Join("\r\n", inconsistencias), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void Limpar()
        {
            // Clearing is the same as setting an empty list.
            DefinaItens(null);
        }
    }

    public class CadastroTelefone : CadastroContatosPessoa<ITelefone>, ICadastroTelefone
    {
        /// <summary>
        /// Plain values kept on the panel; no control in the panel shows or edits them.
        /// </summary>
        public string DDD { get; set; }
        public string Prefixo { get; set; }
        public string Sufixo { get; set; }
        public ETipoTelefone TipoTelefone { get; set; }

        public IList<ITelefone> ObtenhaTelefones()
        {
            return ObtenhaItens();
        }

        public void DefinaTelefones(IList<ITelefone> telefones)
        {
            DefinaItens(telefones);
        }
    }

    public class CadastroEndereco : CadastroContatosPessoa<IEndereco>, ICadastroEndereco
    {
        public string CEP { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public ETipoEndereco TipoEndereco { get; set; }

        public IList<IEndereco> ObtenhaEnderecos()
        {
            return ObtenhaItens();
        }

        public void DefinaEnderecos(IList<IEndereco> enderecos)
        {
            DefinaItens(enderecos);
        }
    }
}
