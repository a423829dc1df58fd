/*
 * A RadioButton whose caption can come from the localized Cultura messages. When Indice is set,
 * Text looks up that message on every read; otherwise it returns a caption kept in ViewState.
 * Valor and ValorBooleano expose Text and Checked through ISBControle. EhObrigatorio,
 * EhInconsistente and MensagemInconsistencia keep validation state in ViewState, so it survives
 * postbacks.
 */
using System;
using JalteTia.Apresentacao.Interfaces;
using System.Web.UI.WebControls;
using System.Web.UI;
using JalteTia.Globalizacao;
using System.ComponentModel;
using JalteTia.Globalizacao.Interfaces;
using System.Data.SqlClient;


namespace JalteTia.Apresentacao.Web.Controles
{
    [DefaultProperty("Text"), ToolboxData("<{0}:SBRadioButton runat=server></{0}:SBRadioButton>")]
    public class SBRadioButton : RadioButton, ISBControle, IComponenteGlobalizado, IConsistencia
    {
        #region ISBControle Members

        public SBRadioButton()
            : base()
        {

        }

        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue("")]
        [Localizable(true)]
        public override string Text
        {
            get
            {
                // A non-empty Indice wins: a caption assigned to Text is still saved but hidden
                // until Indice is cleared. Because the lookup happens on every read, the caption
                // follows the current culture without being assigned again.
                if (Indice == string.Empty)
                    return
                        (this.ViewState["TextoButton"] != null ? this.ViewState["TextoButton"].ToString() : "");
                else
                    return Cultura.ObtenhaMensagem(Indice);

            }
            set
            {
                // Saves the caption even while Indice is set; it only shows once Indice becomes
                // empty.
                this.ViewState["TextoButton"] = value;
            }
        }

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

        public string Nome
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

        public string Valor
        {
            get
            {
                // Goes through Text, so when Indice is set, Valor returns the localized message
                // rather than the stored caption.
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }

        public bool ValorBooleano
        {
            get
            {
                // The ISBControle boolean value is the button's checked state.
                return this.Checked;
            }
            set
            {
                this.Checked = value;
            }
        }

        public int ValorInteiro
        {
            get
            {
                // Integer access does not apply to a radio button, so both the getter and the
                // setter throw.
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

        public void Limpar()
        {
            throw new NotImplementedException();
        }

        public bool Marcado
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

        #endregion

        #region IComponenteGlobalizado Members

        [Bindable(true)]
        [Category("SB Globalizacao")]
        [DefaultValue("")]
        [Localizable(true)]
        public string Indice
        {
            // A missing entry reads as an empty string, which is the value that makes Text use the
            // stored caption.
            get { return (this.ViewState["___@ID_GLOBALIZATION"] == null) ? "" : this.ViewState["___@ID_GLOBALIZATION"].ToString(); }
            set { this.ViewState["___@ID_GLOBALIZATION"] = value; }
        }

        /// <summary>
        /// Reads Text and writes it back. With Indice set, this copies the current localized
        /// message into the stored caption, so that text stays if Indice is cleared later. Without
        /// Indice, it leaves the caption unchanged.
        /// </summary>
        public void Atualize()
        {
            this.Text = this.Text;
        }

        #endregion

        #region ISBControle Members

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

        #endregion

        #region ISBControle Members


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

        #endregion

        #region IConsistencia Members

        public bool EhObrigatorio
        {
            get
            {
                // The flag is stored as the string "True" or "False" from bool.ToString and parsed
                // back with bool.Parse; a missing entry means false.
                if (this.ViewState["___@ID_OBRIGATORIO"] != null)
                    return bool.Parse(this.ViewState["___@ID_OBRIGATORIO"].ToString());
                return false;
            }
            set
            {
                this.ViewState["___@ID_OBRIGATORIO"] = value.ToString();
            }
        }

        public bool EhInconsistente
        {
            get
            {
                // Stored and read the same way as EhObrigatorio, under its own ViewState key.
                if (this.ViewState["___@ID_INCONSISTENTE"] != null)
                    return bool.Parse(this.ViewState["___@ID_INCONSISTENTE"].ToString());
                return false;
            }
            set
            {
                this.ViewState["___@ID_INCONSISTENTE"] = value.ToString();
            }

        }

        public string IndiceInconsistencia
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

        [Bindable(true)]
        [DefaultValue("")]
        [Localizable(true)]
        [Category("Sabre")]
        [Browsable(false)]
        public string MensagemInconsistencia
        {
            get
            {
                // Returns null, not an empty string, when no message has been set.
                return (this.ViewState["__MSGINC"] != null ? this.ViewState["__MSGINC"].ToString () : null);
            }
            set
            {
                this.ViewState["__MSGINC"] = value;
            }
        }

        [Bindable(true)]
        [DefaultValue("")]
        [Localizable(true)]
        [Category("Sabre")]
        public string MetodoValidador
        {
            get
            {
                // Has to be assigned before it is read, because the getter calls ToString directly
                // on the stored entry.
                return this.ViewState["__ValidatorMethod"].ToString();
            }
            set
            {
                this.ViewState["__ValidatorMethod"] = value;
            }
        }

        public string IDComponenteControlado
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
        #endregion

        public event EventHandler SBCheckedChange;
    }
}
