/*
 * Renders a clickable header that shows or hides a Panel elsewhere on the page. The open state
 * lives in view state as EstaAberto, and each click on the header posts back to this control,
 * whose RaisePostBackEvent flips it. On every render, the section finds the panel by
 * IDPanelConteudo anywhere in the page's control tree and sets its CSS display to block or none.
 * It then writes a one-cell table with a plus or minus image and a title. The title comes from
 * Cultura.ObtenhaMensagem when IndiceGlobalizacao is set, otherwise from TituloSecao. In design
 * mode, it draws a static preview instead and does not look up the panel.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;

using JalteTia.Globalizacao;

namespace JalteTia.Apresentacao.Web.Controles
{
    [ToolboxData("<{0}:SBSecao runat=server></{0}:SBSecao>")]
    public class SBSecao : System.Web.UI.WebControls.WebControl, IPostBackEventHandler
    {

        private string _IDPanelConteudo = string.Empty;
        [Description("ID do container a ser controlado pela seção"), Category("Sabre")]
        public string IDPanelConteudo
        { 
            get
            {
                return _IDPanelConteudo;
            }
            set
            {
                _IDPanelConteudo = value;
            }
        }

        private string _TituloSecao = string.Empty;
        private string _IndiceGlobalizacao = string.Empty;

        [Description("Indice de Globalização para o título da seção"), Category("Sabre")]
        public string IndiceGlobalizacao 
        { 
            get
            {
                return _IndiceGlobalizacao;
            }
            set
            {
                _IndiceGlobalizacao = value;
            }
        }

        [Description("Título da seção"), Category("Sabre")]
        public string TituloSecao
        {
            get
            {
                return _TituloSecao;
            }
            set
            {
                _TituloSecao = value;
            }
        }


        /// <summary>
        /// Abrir and Fechar only set the stored flag; the panel's display follows on the next
        /// render.
        /// </summary>
        public void Abrir()
        {
            EstaAberto = true;
        }

        public void Fechar()
        {
            EstaAberto = false;
        }
        
        public bool EstaAberto
        {
            get
            {
                // A section with no stored value counts as closed.
                return (bool)(ViewState["EstaAberto"] ?? false);
            }
            set
            {
                ViewState["EstaAberto"] = value;
            }
        }

        /// <summary>
        /// Depth-first search that returns the first control whose ID matches ignoring case,
        /// looking into a child's descendants before moving on to its next sibling. Controls
        /// without an ID are skipped, and null is returned when nothing matches.
        /// </summary>
        private Control ObtenhaControle(string IDControle, Control Controle)
        {
            foreach (Control c in Controle.Controls)
            {
                if (c.ID != null && c.ID.ToUpper().Equals(IDControle.ToUpper())) return c;

                if (c.Controls.Count > 0)
                {
                    Control resultado = ObtenhaControle(IDControle, c);
                    if (resultado != null)
                        return resultado;
                }
            }
            return null;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);

            // The designer has no real page tree to search, so a fixed preview with the minus
            // image and the title is built instead.
            if (this.DesignMode)
            {
                Table t = new Table();
                t.CssClass = "secao";

                Label l = new Label();
                if (!string.IsNullOrEmpty(IndiceGlobalizacao))
                    l.Text = Cultura.ObtenhaMensagem(IndiceGlobalizacao);
                else
                    l.Text = TituloSecao;

                Label e = new Label(); 
                e.Text = "&nbsp;";

                SBImageButton ibSecao = new SBImageButton();
                ibSecao.ImageName = "menos.png";

                TableCell tc2 = new TableCell();
                tc2.CssClass = "aba";
                tc2.Controls.Add(ibSecao);
                tc2.Controls.Add(e);
                tc2.Controls.Add(l);

                TableRow tr = new TableRow();
                tr.Cells.Add(tc2);

                t.Rows.Add(tr);

                this.Controls.Add(t);

                base.Render(writer);

                return;
            }
            
            // The search starts at the page, so the panel can sit anywhere in the tree, not only
            // inside this section.
            Control PanelControl = ObtenhaControle(IDPanelConteudo, this.Page);
            // A missing panel gives null, which also fails this test, so both a wrong type and an
            // unknown ID raise the exception.
            if (!(PanelControl is Panel))
                throw new ApplicationException("O controle " + IDPanelConteudo + " deve ser um Panel.");

            // The display style is applied while this section renders, so it only shows in the
            // output if the panel is rendered after the section.
            if (EstaAberto)
                ((Panel)PanelControl).Style.Add(HtmlTextWriterStyle.Display, "block");
            else
                ((Panel)PanelControl).Style.Add(HtmlTextWriterStyle.Display, "none");
           
            writer.WriteLine("<table class=\"secao\">");
            writer.WriteLine("<tr>");

            // An empty-argument postback to this control ends in RaisePostBackEvent, which toggles
            // the open state.
            string script = Page.ClientScript.GetPostBackEventReference(this, "") + ";";
            writer.WriteLine("<td class=\"aba\" onclick=\"" + script + "\"  onmouseover=\"this.className='secaohover'\"  onmouseout=\"this.className='secaoout'\"; >");

            SBImageButton ib = new SBImageButton();
            ib.ID = "imgSecao" + this.ID;
            ib.ImageName = EstaAberto ? "menos_1.png" : "mais.png";
            // Returning false stops the image button from submitting by itself; the click still
            // reaches the cell, whose onclick posts back.
            ib.OnClientClick = "return false;";

            ib.RenderControl(writer);
            writer.Write("&nbsp; ");

            // The globalization index takes priority; TituloSecao is used only when no index is
            // set.
            if (!string.IsNullOrEmpty(IndiceGlobalizacao))
                writer.WriteLine(Cultura.ObtenhaMensagem(IndiceGlobalizacao));
            else
                writer.WriteLine(TituloSecao);

            writer.WriteLine("</td>");
            writer.WriteLine("</tr>");

            writer.WriteLine("</table>");
        }

        #region IPostBackEventHandler Members

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            // Each postback inverts the stored state, so two clicks bring the panel back to how it
            // started.
            EstaAberto = !EstaAberto;
        }

        #endregion
    }
}
