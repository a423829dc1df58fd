/*
 * User control with its own focus map. Enter on a source control runs that control's callback if
 * one is registered, or else moves to its mapped destination. Escape on a destination moves back
 * to its source. The form's ActiveControl sees this control only as a whole, so on the first paint
 * outside the designer it finds the enclosing FormBaseWin and subscribes to its KeyDown. It also
 * handles its own KeyDown, and both paths use this control's ActiveControl.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using JalteTia.Apresentacao.Interfaces;
using System.Drawing.Drawing2D;

namespace JalteTia.Apresentacao.Win
{
    public class SbUserControl : UserControl, ITela
    {
        /// <summary>
        /// Callbacks are typed as FormBaseWin.TratarFocusControle; this nested delegate is a
        /// separate type and cannot be used in place of it.
        /// </summary>
        public delegate void TratarFocusControle();
        /// <summary>
        /// Stays null if no FormBaseWin is found among the ancestors.
        /// </summary>
        protected FormBaseWin _base;
        /// <summary>
        /// Set after the first lookup, even when no form was found, so the search never repeats.
        /// </summary>
        private bool _feito = false;

        private IDictionary<Control, Control> dicionarioFocusControles = new Dictionary<Control, Control>();
        private IDictionary<Control, FormBaseWin.TratarFocusControle> dicionarioEventosFocusControles = new Dictionary<Control, FormBaseWin.TratarFocusControle>();

        public SbUserControl()
            : base()
        {
            InitializeComponent();
        }

        #region Propriedades

        /// <summary>
        /// Controles da tela
        /// 
        /// Obs.: Para os controles SB, é aconselhavel fazer um cast para retornar o objeto direto, sem ser um objeto generico
        /// </summary>
        [Browsable(true)]
        public IDictionary<string, object> Controles
        {
            get
            {
                IDictionary<string, object> resultado = new Dictionary<string, object>();
                foreach (Control control in this.Controls)
                {
                    resultado.Add(control.Name, control);
                }

                return resultado;
            }
        }


        #endregion

        #region Metodos

        /// <summary>
        /// Recursive parent walk. For a control inside a Panel on a FormBaseWin it returns that
        /// form; under a plain Form it climbs to null and returns null.
        /// </summary>
        private FormBaseWin ObtenhaFormBase(Control parent)
        {
            if (parent != null && parent is FormBaseWin)
                return parent as FormBaseWin;
            else if (parent == null)
                return null;
            else return ObtenhaFormBase(parent.Parent);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.DesignMode || _feito) return;

            // Done at paint time, when the control is normally already placed in its parent chain.
            _base = ObtenhaFormBase(this.Parent);
            if (_base != null) _base.KeyDown += new KeyEventHandler(TratarEventoBase_KeyDown);

            _feito = true;


        }
        protected void TratarEventoBase_KeyDown(object sender, KeyEventArgs e)
        {
            // This ActiveControl is the focused child within this user control, not within the
            // form.
            if (this.ActiveControl == null ) return;

            if (e.KeyCode == Keys.Return)
            {
                // The else-if gives a callback priority: a control with a callback never uses its
                // focus transition, unlike FormBaseWin, which runs both.
                if (dicionarioEventosFocusControles.ContainsKey(this.ActiveControl))
                    dicionarioEventosFocusControles[this.ActiveControl].Invoke();
                else if (dicionarioFocusControles.ContainsKey(this.ActiveControl))
                    dicionarioFocusControles[this.ActiveControl].Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Reverse lookup. If several sources share this destination, the first one in
                // enumeration order gets focus.
                if (dicionarioFocusControles.Values.Contains(this.ActiveControl))
                {
                    foreach (KeyValuePair<Control, Control> par in dicionarioFocusControles)
                        if (par.Value.Equals(this.ActiveControl))
                        {
                            par.Key.Focus();
                            break;
                        }
                }
            }
        }

        public void AdicioneTransicaoFoco(Control origem, Control destino)
        {
            // Dictionary.Add throws ArgumentException on a duplicate origin.
            dicionarioFocusControles.Add(origem, destino);
        }

        public void AdicioneEvento(Control controle, FormBaseWin.TratarFocusControle metodo)
        {
            // One callback per control, fired only by Enter; registering the same control twice
            // throws.
            dicionarioEventosFocusControles.Add(controle, metodo);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SbUserControl
            // 
            this.Name = "SbUserControl";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TratarEventoBase_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion
    }

}
