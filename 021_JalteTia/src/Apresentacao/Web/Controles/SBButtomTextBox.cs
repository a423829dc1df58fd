/*
 * Combines an SBTextBox and an SBButton into one control that renders them side by side in a
 * borderless one-row table. Both children are created in the constructor and held in ViewState
 * entries, and the properties read them back from there. The text box carries the value, width and
 * bound property, while the button carries the globalization index. CreateChildControls adds the
 * children to the control tree, and Render writes the table itself. Several interface members have
 * no meaning here and throw.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Globalizacao.Interfaces;

namespace JalteTia.Apresentacao.Web.Controles
{
    /// <summary>
    /// Servidor para controle de campo texto e botão, 
    /// </summary>
    [DefaultProperty("Text")]
    [ToolboxData("<{0}:SBButtomTextBox runat=server></{0}:SBButtomTextBox>")]
    public class SBButtomTextBox : CompositeControl, ISBControle, IComponenteAssociado, IComponenteGlobalizado
    {

        #region ctor

        /// <summary>
        /// ViewState keys under which the two child controls are kept; ValorButton and ValorTextBox
        /// cast the entries back, so anything else stored under these keys fails the cast.
        /// </summary>
        protected const string ID_SBButton = "__@SB_Button";
        protected const string ID_SBTextBox = "__@SB_TextBox";

        public SBButtomTextBox()
        {
            // A new control's state bag starts empty, so both children are created here; the
            // checks only keep an entry that already exists.
            if (ViewState[ID_SBButton] == null)
                ViewState[ID_SBButton] = new SBButton();
            if ( ViewState[ID_SBTextBox] == null )
                ViewState[ID_SBTextBox] = new SBTextBox();

            // Set here so the MetodoValidador getter, which calls ToString on the stored entry,
            // has a value to read.
            this.MetodoValidador = string.Empty;
        }


        // propriedade para globalização
        protected const string ID_Globalizacao = "__@ID_IndiceGlobalizacoa";
        #endregion

        /// <summary>
        /// [Sabre] Nome da função que será chamada no evento do Atualiza() para efetuar validações adicionais do Controle.
        /// </summary>
        [Bindable(true)]
        [DefaultValue("")]
        [Localizable(true)]
        [Category("Sabre")]
        public string MetodoValidador
        {
            get { return ViewState["__ValidatorMethod"].ToString(); }
            set { ViewState["__ValidatorMethod"] = value; }
        }

        public SBButton ValorButton 
        {
            get { return ((SBButton)ViewState[ID_SBButton]); }
        }

        public SBTextBox ValorTextBox 
        {
            get { return ((SBTextBox)ViewState[ID_SBTextBox]); }
        }

        /// <summary>
        /// [Sabre] Obtém ou define o tamanho do conteúdo do texto
        /// </summary>
        public override Unit Width
        {
            get {
                return base.Width;
            }
            // The width is copied to the text box so its rendered input takes the width, not only
            // the outer tag.
            set {
                base.Width = value;
                ValorTextBox.Width = value;
            }
        }


        /// <summary>
        /// Only makes sure the children exist; it never clears and rebuilds them.
        /// </summary>
        protected override void RecreateChildControls()
        {
            EnsureChildControls();
        }

        /// <summary>
        /// Criar os controles filhos
        /// </summary>
        protected override void CreateChildControls()
        {
            // The text box goes first and the button second, matching the order Render draws them.
            base.CreateChildControls();
            Controls.Add(ValorTextBox);
            Controls.Add(ValorButton);
        }

        protected override void Render(HtmlTextWriter output)
        {
            // The outer tag carries this control's own attributes and style, and the table between
            // the begin and end tags lays out the two children.
            RenderBeginTag(output);
            output.Write("<table border=0 cellspacing=0 cellpadding=0>");
            output.Write("<tr><td>");
            ValorTextBox.RenderControl(output);
            output.Write("</td><td>");
            ValorButton.RenderControl(output);
            output.Write("</td></tr>");
            output.Write("</table>");
            RenderEndTag(output);

        }

        #region ISBControle Members

        /// <summary>
        /// The value is the text box's text; the button contributes nothing to it.
        /// </summary>
        public string Valor
        {
            get
            {
                return ValorTextBox.Text;
            }
            set
            {
                ValorTextBox.Text = value;
            }
        }

        /// <summary>
        /// Boolean and integer views of the value are not offered; both accessors throw.
        /// </summary>
        public bool ValorBooleano
        {
            get
            {
                throw new Exception("Não se aplica.");
            }
            set
            {
                throw new Exception("Não se aplica.");
            }
        }

        public int ValorInteiro
        {
            get
            {
                throw new Exception("Não se aplica.");
            }
            set
            {
                throw new Exception("Não se aplica.");
            }
        }

        /// <summary>
        /// The setter calls ToString on the value, so a null value throws.
        /// </summary>
        public object ValorObjeto { 
            get { 
                return ValorTextBox.Valor; 
            }
            set { 
                ValorTextBox.Valor = value.ToString(); 
            } }

        public void Limpar()
        {
            throw new NotSupportedException();
        }

        public bool Marcado
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        [Browsable(true)]
        [Bindable(true)]
        [Category("Sabre")]
        [DefaultValue(true)]
        [Localizable(true)]
        public bool Visivel
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }

        [Browsable(true)]
        [Bindable(true)]
        [Category("Sabre")]
        [DefaultValue(true)]
        [Localizable(true)]
        public bool Habilitado
        {
            get
            {
                return this.Enabled;
            }
            set
            {
                
                this.Enabled = value;
            }
        }

        public bool Habilitavel
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public bool Limpavel
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        [Browsable(false)]
        [Bindable(false)]
        [Category("Sabre")]
        [Localizable(true)]
        public string Nome
        {
            // Always empty; assignments are ignored.
            get
            {
                return "";
            }
            set
            {
            }
        }

        #endregion

        #region IComponenteAssociado Members

        /// <summary>
        /// Stored in the text box, not in this control's ViewState.
        /// </summary>
        public string PropriedadeAssociada
        {
            get
            {
                return ValorTextBox.PropriedadeAssociada;
            }
            set
            {
                // valor propagado para o componente principal (senhor)
                ValorTextBox.PropriedadeAssociada = value;
            }
        }

        /// <summary>
        /// The globalization index is stored only in the button.
        /// </summary>
        public string Indice
        {
            get
            {
                return ValorButton.Indice;
            }
            set
            {
                // valor propagado para o componente principal (senhor)
                ValorButton.Indice = value;
            }
        }

        #endregion


        #region ISBControle Members

        public void Atualize()
        {
            // Writes the button's current index back through its setter, storing it again in the
            // button's ViewState.
            Indice = Indice;
        }

        #endregion

        #region IComponenteAssociado Members


        public string MensagemInconsistencia
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }


        #endregion
    }
}
