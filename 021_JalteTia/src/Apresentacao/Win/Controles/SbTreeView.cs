/*
 * A TreeView that carries the ISBControle property set. Marcado is constantly false, and Valor and
 * ValorInteiro are plain stored values with no link to the nodes or the selection. Limpar removes
 * every node when Limpavel is true, and ID is derived from the control's Name. Unlike the other
 * controls, it has no constructor or components container.
 */
using System.ComponentModel;
using System.Windows.Forms;
using JalteTia.Apresentacao.Interfaces;

namespace JalteTia.Apresentacao.Win.Controles
{

    /// <summary>
    ///     Classe: Componente Winform para Controle de TreeView;
    ///     Menor unidade de Controle da Framework Sabre 
    /// </summary>
    public class SbTreeView : TreeView, ISBControle
    {
        //===============================================
        //SIMULAÇÃO DE PROPRIEDADES
        //===============================================
        #region Marcado

        [Browsable(false)]
        [Bindable(false)]
        [Category("Sabre")]
        [DefaultValue(false), Localizable(true)]
        public bool Marcado { get { return false; } set { } }

        #endregion


        #region Habilitado
        private bool _habilitavel = true;

        [Browsable(true)]
        [Bindable(true)]
        [Category("Sabre")]
        [DefaultValue(true), Localizable(true)]
        public bool Habilitado
        {
            get {return Enabled; }
            // At run time Enabled becomes value && Habilitavel, so a false Habilitavel keeps the
            // tree disabled. The designer applies value as given.
            set
            {
                //se está em design time, deixa habilitar/desabilitar os controles sem que haja algum impacto
                if (DesignMode)
                    Enabled = value;
                else
                    Enabled = (value && Habilitavel);
            }
        }
        #endregion

        #region Habilitavel

        [Browsable(true)]
        [Bindable(true)]
        [Category("Sabre")]
        [Localizable(true)]
        public bool Habilitavel
        {
            // Changing this flag does not alter Enabled until Habilitado is assigned again.
            get { return _habilitavel; }
            set { _habilitavel = value; }
        }
        #endregion

        #region Limpavel

        private bool _limpavel = true;
        [DefaultValue(true)]
        public bool Limpavel
        {
            get { return _limpavel; }
            set { _limpavel = value; }
        }
        #endregion

        #region Nome

        [Browsable(true)]
        [Bindable(true)]
        [Category("Sabre")]
        [Localizable(true)]
        public string Nome { get { return Name; } set { Name = value; } }

        #endregion

        #region Valor

        /// <summary>
        /// Valor only stores what was assigned and has no link to the selected node.
        /// </summary>
        [Browsable(false)]
        [Bindable(false)]
        [Category("Sabre")]
        [Localizable(true)]
        public string Valor { get; set; }
        #endregion

        #region ValorInteiro

        [Browsable(false)]
        [Bindable(false)]
        [Category("Sabre")]
        [Localizable(true)]
        public int ValorInteiro { get; set; }
        #endregion

        #region ValorObjeto

        /// <summary>
        /// This returns the stored Valor string, and the setter discards its value.
        /// </summary>
        [Browsable(false)]
        [Bindable(false)]
        [Category("Sabre")]
        [Localizable(true)]
        public object ValorObjeto { get { return Valor; } set { } }
        #endregion

        #region void Limpar()
        public void Limpar()
        {
            // Clearing the root collection also drops every child subtree.
            if (Limpavel)Nodes.Clear();
        }
        #endregion

        #region string ID

        /// <summary>
        /// The setter discards its value, so the ID follows Name. Renaming the control changes its
        /// ID, and two trees with the same Name produce the same ID.
        /// </summary>
        public string ID { get { return Name.GetHashCode().ToString(); } set { } }
        #endregion
    }
}
