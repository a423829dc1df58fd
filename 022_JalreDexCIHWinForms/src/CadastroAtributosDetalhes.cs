/*
 * Edits attribute categories and the attributes inside each category, acting as the view for a
 * controller that does all loading, saving and deleting and calls back into this form. Selecting a
 * category makes the controller show it and load its attributes; selecting an attribute makes it
 * show that attribute. Both list boxes hold web ListItem objects whose text is the description and
 * whose value is the code as a string, and the controller turns that value back into its current
 * object. The toolbar handlers only order controller calls and reset the list selections.
 */
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Win;
using JalreDex.Controle.Criadores;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JalreDex.CIH_WinForms
{
    public partial class CadastroAtributosDetalhes : FormBaseWin, ICadastroAtributosDetalhe
    {
        #region DECLARAÇÕES

        /// <summary>
        /// Created in the constructor with this form as its view; every handler below goes through
        /// it.
        /// </summary>
        private IControladorCadastroAtributosDetalhes _ctrl;

        /// <summary>
        /// Only written and read through CodigoCategoria and CodigoAtributo; nothing else in this
        /// form uses them.
        /// </summary>
        private long _codigoCategoria;
        private long _codigoAtributo;

        #endregion

        #region CONSTRUTORES

        public CadastroAtributosDetalhes()
        {
            InitializeComponent();

            // The controller receives this form, so its list loads can reach the controls only
            // after InitializeComponent has created them.
            _ctrl = CriadorControladoresCadastros.CrieCtrlCadAtributosDetalhe(this);

            _ctrl.CarregaListaCategorias();

            // Fills the type combo after the categories load and leaves CaixaSelecao selected by
            // default.
            CarregaComboTipoDados();
        }

        #endregion

        #region EVENTOS

        private void btnSalvarGrupo_Click(object sender, EventArgs e)
        {
            _ctrl.SalvarCategoria();
        }

        private void btnRemoverGrupo_Click(object sender, EventArgs e)
        {
            // Deletes first, then clears the fields and reloads the list, so the removed category
            // disappears and stays unselected.
            _ctrl.ExcluirCategoria();
            _ctrl.LimparCategorias();

            lstGrupos.SelectedItem = null;
            _ctrl.CarregaListaCategorias();
        }

        private void btnLimparGrupo_Click(object sender, EventArgs e)
        {
            // Resets both panels: no category or attribute is current, and the attribute list is
            // emptied because it belongs to no category now.
            _ctrl.CarregaListaCategorias();
            lstGrupos.ClearSelected();
            _ctrl.LimparCategorias();
            _ctrl.LimparAtributos();

            _ctrl.CategoriaAtual = null;
            _ctrl.AtributoAtual = null;

            if (lstAtributos.Items != null)
                lstAtributos.Items.Clear();
        }

        private void lstGrupos_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ClearSelected, setting SelectedItem to null and list reloads raise this event with
            // nothing selected; the guard stops the cast on a null item.
            if (lstGrupos.SelectedItem == null)
                return;
            
            // The value is the category code as text, as written by CarregueListaCategorias.
            _ctrl.SetCatetoriaAtual(((System.Web.UI.WebControls.ListItem)lstGrupos.SelectedItem).Value);

            _ctrl.ApresentaCategoria();

            // Loads the new category's attributes, clears the attribute fields and current
            // attribute, then runs the attribute selection handler, which returns at its null
            // guard unless an attribute is still selected.
            _ctrl.CarregaListaAtributos();          
            _ctrl.LimparAtributos();
            _ctrl.AtributoAtual = null;
            lstAtributos_SelectedIndexChanged(lstAtributos, new EventArgs());
        }

        private void btnSalvarAtributo_Click(object sender, EventArgs e)
        {
            _ctrl.SalvarAtributo();
        }

        private void btnRemoverAtributo_Click(object sender, EventArgs e)
        {
            // Same order as category removal: delete, reset the current attribute and selection,
            // then reload the list.
            _ctrl.ExcluirAtributo();

            _ctrl.AtributoAtual = null;
            lstAtributos.SelectedItem = null;
            _ctrl.LimparAtributos();
            _ctrl.CarregaListaAtributos();

        }

        private void btnLimparAtributo_Click(object sender, EventArgs e)
        {
            lstAtributos.ClearSelected();
            _ctrl.LimparAtributos();
            _ctrl.AtributoAtual = null;
        }

        private void lstAtributos_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the selection or reloading the list raises this event with no item, so
            // nothing is shown then.
            if (lstAtributos.SelectedItem == null)
                return;

            _ctrl.SetAtributoAtual(((System.Web.UI.WebControls.ListItem)lstAtributos.SelectedItem).Value);

            _ctrl.ApresentaAtributo();
        }

        #endregion

        #region MÉTODOS CIH

        /// <summary>
        /// Replaces every item; for a category with code 7 the item shows its description and
        /// stores the value "7".
        /// </summary>
        public void CarregueListaCategorias(IList<ICategoriaAtributos> lista)
        {
            lstGrupos.Items.Clear();

            foreach (ICategoriaAtributos c in lista)
            {
                lstGrupos.Items.Add(new System.Web.UI.WebControls.ListItem(c.Descricao, c.Codigo.ToString()));
            }
        }

        public void CarregueListaAtributos(IList<IAtributo> lista)
        {
            lstAtributos.Items.Clear();

            foreach (IAtributo c in lista)
            {
                lstAtributos.Items.Add(new System.Web.UI.WebControls.ListItem(c.Descricao, c.Codigo.ToString()));
            }
        }

        /// <summary>
        /// Hands out the list box itself, so callers can change its items and selection directly.
        /// </summary>
        public ListBox ListaCategorias()
        {
            return lstGrupos;
        }

        public ListBox ListaAtributos()
        {
            return lstAtributos;
        }

        /// <summary>
        /// Codigo da Categoria
        /// </summary>
        public long CodigoCategoria
        {
            get
            {
                return _codigoCategoria;
            }
            set
            {
                _codigoCategoria = value;
            }
        }

        /// <summary>
        /// Descricao da Categoria
        /// </summary>
        public string DescricaoCategoria
        {
            get
            {
                return txtDescricaoCategoria.Text;
            }
            set
            {
                txtDescricaoCategoria.Text = value;
            }
        }

        /// <summary>
        /// Codigo do Atributo
        /// </summary>
        public long CodigoAtributo
        {
            get
            {
                return _codigoAtributo;
            }
            set
            {
                _codigoAtributo = value;
            }
        }       

        /// <summary>
        /// Descricao do Atributo
        /// </summary>
        public string DescricaoAtributo
        {
            get
            {
                return txtDescricaoAtributo.Text;
            }
            set
            {
                txtDescricaoAtributo.Text = value;
            }
        }

        /// <summary>
        /// Tipo do Atributo
        /// </summary>
        public ETipoAtributo TipoAtributo
        {
            get
            {
                // Returns null when nothing is selected or the selected item is not an
                // ETipoAtributo.
                return cbcTipoDados.SelectedItem as ETipoAtributo;
            }
            set
            {
                cbcTipoDados.SelectedItem = value;
            }
        }

        /// <summary>
        /// Exibe uma Mensagem ao Usuário contendo todas as inconsistências da Tela
        /// </summary>
        /// <param name="inconsistencias">Lista de Mensagens com as inconsistências da Tela</param>
        public void ExibaInconsistencias(IList<string> inconsistencias)
        {
            // With two messages this builds "1 - first" and "2 - second", each ending in a line
            // break.
            string lista = "";
            short i = 0;

            foreach (string s in inconsistencias)
            {
                lista += "" + ++i + " - " + s + "\r\n";
            }

            MessageBox.Show("Foram encontradas as seguintes inconsistênias:\r\n\r\n" + lista, "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }


        #endregion

        #region MÉTODOS PRIVADOS

        private void CarregaComboTipoDados()
        {
            // Only these two types are offered, and the DropDownList style blocks typed values.
            cbcTipoDados.Items.Add(ETipoAtributo.CaixaSelecao);
            cbcTipoDados.Items.Add(ETipoAtributo.ListaInfomacoes);

            cbcTipoDados.SelectedItem = ETipoAtributo.CaixaSelecao;
        }
        
        #endregion

        /// <summary>
        /// KeyPreview lets the form see keys first; Enter is swallowed and sent as Tab, moving
        /// focus to the next control.
        /// </summary>
        private void CadastroAtributosDetalhes_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                SendKeys.Send("{tab}");
            }
        }
    }
}
