/*
 * Adapts the ASP.NET CheckBox to the ISBControle and IComponenteGlobalizado contracts. The caption
 * is either plain text kept in ViewState or, when Indice is set, a message looked up through
 * Globalizacao.Cultura.ObtenhaMensagem on every read. The generic value members map onto Text and
 * Checked, and the members that don't fit a checkbox throw when touched.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using JalteTia.Globalizacao.Interfaces;
using JalteTia.Apresentacao.Interfaces;

namespace JalteTia.Apresentacao.Web.Controles
{
    [DefaultProperty("Text")]
    [ToolboxData("<{0}:SBCheckBox runat=server></{0}:SBCheckBox>")]
    [DefaultEvent("CheckedChange")]

    public class SBCheckBox : CheckBox, ISBControle, IComponenteGlobalizado
    {

        public event EventHandler SBCheckedChange;

        #region Propriedades

        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue("")]
        [Localizable(true)]
        public override string Text
        {
            get
            {
                // When Indice is empty the text comes from ViewState, or is empty if it was never
                // set; otherwise the globalized message for Indice is returned and any stored text
                // is ignored, though the setter still stores it.
                if (Indice == string.Empty)
                    return this.ViewState["___@ID_TEXTPROPERTY"] != null ? this.ViewState["___@ID_TEXTPROPERTY"].ToString() : "";
                else
                    return Globalizacao.Cultura.ObtenhaMensagem(Indice);
            }

            set
            {
                this.ViewState["___@ID_TEXTPROPERTY"] = value;
            }
        }

        /// <summary>
        /// Valor is the same as Text, so with Indice set, reading it returns the globalized message
        /// rather than the value that was assigned.
        /// </summary>
        public string Valor
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }

        /// <summary>
        /// ValorBooleano and Marcado both map to Checked, so setting either one changes the other.
        /// </summary>
        public bool ValorBooleano
        {
            get
            {
                return this.Checked;
            }

            set
            {
                this.Checked = value;
            }
        }

        /// <summary>
        /// Integer and object values don't apply to a checkbox, so both accessors throw on every
        /// read or write.
        /// </summary>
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

        public object ValorObjeto
        {
            get
            {
                throw new NotImplementedException();
            }

            set
            {
                throw new NotImplementedException();
            }

        }

        /// <summary>
        /// Clearing only unchecks the box; Text and Indice stay as they are.
        /// </summary>
        public void Limpar()
        {
            this.Checked = false;
        }

        [Bindable(true)]
        [Category("Sabre")]
        [DefaultValue(false)]
        [Localizable(true)]
        public bool Marcado
        {
            get
            {
                return this.Checked;
            }

            set
            {
                this.Checked = value;
            }

        }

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

        /// <summary>
        /// Habilitavel and Limpavel throw NotImplementedException on both get and set.
        /// </summary>
        public bool Habilitavel
        {
            get
            {
                throw new NotImplementedException();
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        public bool Limpavel
        {
            get
            {
                throw new NotImplementedException();
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        [Browsable(false)]
        [Bindable(true)]
        [Category("Sabre")]
        [Localizable(true)]
        public string Nome
        {
            // Nome always reads as an empty string, and the setter discards the value.
            get
            {
                return "";
            }

            set
            {
            }
        }

        [Bindable(true)]
        [Category("SB Globalizacao")]
        [DefaultValue("")]
        [Localizable(true)]
        public string Indice
        {
            // Indice is kept in ViewState, so the globalized lookup in Text still applies after a
            // postback; when unset it reads as empty.
            get
            {
                return this.ViewState["___@ID_GLOBALIZATION"] == null ? "" : this.ViewState["___@ID_GLOBALIZATION"].ToString();
            }
            set
            {
                this.ViewState["___@ID_GLOBALIZATION"] = value;
            }
        }

        #endregion

        /// <summary>
        /// Reads Text and writes it back. With Indice set, the current globalized message is copied
        /// into the stored text; for example, an Indice of '7' resolving to 'Ativo' stores 'Ativo'.
        /// With Indice empty, the stored value is rewritten unchanged.
        /// </summary>
        public void Atualize()
        {
            this.Text = this.Text;
        }
    }
}
