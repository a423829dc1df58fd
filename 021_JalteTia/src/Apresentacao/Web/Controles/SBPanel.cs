/*
 * A WebControl that puts every child it is given into one inner Panel and renders only that panel
 * inside its own outer tag. AddedControl moves each control added to this control into _painel, so
 * _painel stays the only direct child. Visivel and Habilitado act on _painel, not on the outer
 * control, so hiding it leaves the outer tag in the output.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using JalteTia.Globalizacao;
using JalteTia.Globalizacao.Interfaces;
using JalteTia.Apresentacao.Interfaces;


namespace JalteTia.Apresentacao.Web.Controles
{
    [DefaultProperty("Text"), ToolboxData("<{0}:SBPanel runat=server></{0}:SBPanel>")]
    public class SBPanel : WebControl, ISBControle
    {
        /// <summary>
        /// The inner container that ends up holding every child added to this control.
        /// </summary>
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue("")]
        [Localizable(true)]
        Panel _painel = new Panel();

        /// <summary>
        /// Kept in ViewState under "Text", so it survives postbacks; if it was never set, it reads
        /// as an empty string.
        /// </summary>
        public string Text
        {
            get
            {
                String s = (String)ViewState["Text"];
                return (s == null) ? String.Empty : s;
            }

            set
            {
                ViewState["Text"] = value;
            }
        }

        /// <summary>
        /// ASP.NET calls this after a control has been put into Controls. For a markup Label,
        /// Controls.Add(label) lands here. The method adds _painel, which re-enters this method and
        /// takes the early branch, then removes the label and adds it to _painel. Without that
        /// early branch, adding _painel would recurse.
        /// </summary>
        protected override void AddedControl(Control control, int index)
        {
            if (control == _painel)
            {
                base.AddedControl(control, index);
                return;
            }
            // _painel is created with the control but only attached when the first other child
            // arrives.
            if (!Controls.Contains(_painel))
            {
                Controls.Add(_painel);
            }
            // Detaches the control from this control's own collection, so it ends up only inside
            // _painel.
            Controls.Remove(control);
            _painel.Controls.Add(control);
        }

        /// <summary>
        /// WebControl.Render still writes the outer tag and its attributes; only the content is
        /// limited to _painel. The result is the outer tag, then the panel, then the children.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter output)
        {            
            _painel.RenderControl(output);
        }


        #region ISBControle Members

        public bool ValorBooleano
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

        public string Valor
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

        public int ValorInteiro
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

        /// <summary>
        /// Hides only the inner panel, so the outer tag is still rendered, empty.
        /// </summary>
        public bool Visivel
        {
            get
            {
                return _painel.Visible;
            }
            set
            {
                _painel.Visible = value;
            }
        }

        /// <summary>
        /// Enables or disables the inner panel; the Enabled value of the outer control is not
        /// changed.
        /// </summary>
        public bool Habilitado
        {
            get
            {
                return _painel.Enabled;
            }
            set
            {
                _painel.Enabled = value;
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

        #endregion
    }
}
