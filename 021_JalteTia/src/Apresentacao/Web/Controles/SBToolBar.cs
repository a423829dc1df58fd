/*
 * Renders a toolbar of image buttons inside a one-cell table, with a span that shows each button's
 * tooltip on hover or focus. In the left layout the buttons are paged behind back and forward
 * arrows when there are more than 15. A click on a listed button either goes to the default
 * SBDialogo for password confirmation or calls, by reflection, a parameterless page method named
 * by the button's CommandName. RaisePostBackEvent runs the same call for a button found by ID and
 * then closes that dialog. The file also holds a plain TreeView subclass, an abstract WebControl
 * base with Type and Index strings, and a VirtualPathProvider that sends ~/App_Resource/ paths to
 * AssemblyResourceVirtualFile.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
using System.Collections.Generic;

using System.Reflection;

namespace JalteTia.Apresentacao.Web.Controles
{
	/// <summary>
	/// Summary description for SBControleToolBar
	/// </summary>
	[ToolboxData( "<{0}:SBToolBar runat=server></{0}:SBToolBar>" )]
    public class SBToolBar : CompositeControl, IPostBackEventHandler
	{
        /// <summary>
        /// Caps how many buttons show without paging; when paging, two of these slots go to the
        /// arrows, leaving 13 buttons per page.
        /// </summary>
        private const int NUMERO_MAXIMO_BOTOES = 15;

        /// <summary>
        /// Controle butão de acesso de página anterior.
        /// </summary>
        private SBImageButton btnVoltar;

        /// <summary>
        /// Controle butão de acesso de página anterior desabilitado.
        /// </summary>
        private SBImageButton btnVoltarDesabilitada;

        /// <summary>
        /// Controle butão de acesso de próxima pádina.
        /// </summary>
        private SBImageButton btnAvancar;

        /// <summary>
        /// Controle butão de acesso de próxima página desabilitado.
        /// </summary>
        private SBImageButton btnAvancarDesabilitada;

        /// <summary>
        /// Método que cria os sub controles ao final da vida da página.
        /// </summary>
        protected override void CreateChildControls()
        {
            // At run time, items with a non-empty IdOperacao are dropped from both the child
            // controls and _itens, and only kept items get the Click handler; in design mode every
            // item is kept. Reassigning _itens inside the loop leaves the enumeration undisturbed,
            // because it runs over the original list.
            List<SBImageButton> lista = new List<SBImageButton>();
            foreach (SBImageButton item in _itens)
            {
                if (DesignMode || String.IsNullOrEmpty(item.IdOperacao))
                {
                    lista.Add( item );
                    this.Controls.Add( item );
                    item.Click += new ImageClickEventHandler( item_Click );
                }
                _itens = lista;
            }

            // Criando cada um dos botões da barra.
            btnVoltar = new SBImageButton();
            btnVoltar.CssClass = "botaoicone";
            btnVoltar.ToolTip = "Voltar Pagina";
            btnVoltar.ImageName = "seta_voltar.gif";
            btnVoltar.Click += new ImageClickEventHandler( voltar_Click );

            // The disabled arrows are only rendered, never added to Controls, and have no Click
            // handler; they stand in for an arrow at the first or last page.
            btnVoltarDesabilitada = new SBImageButton();
            btnVoltarDesabilitada.CssClass = "botaoicone";
            btnVoltarDesabilitada.ImageName = "seta_voltar_desab.gif";
            btnVoltarDesabilitada.Enabled = false;

            btnAvancar = new SBImageButton();
            btnAvancar.CssClass = "botaoicone";
            btnAvancar.ToolTip = "Avancar Pagina";
            btnAvancar.ImageName = "seta_avancar.gif";
            btnAvancar.Click += new ImageClickEventHandler( avancar_Click );

            btnAvancarDesabilitada = new SBImageButton();
            btnAvancarDesabilitada.CssClass = "botaoicone";
            btnAvancarDesabilitada.ImageName = "seta_avancar_desab.gif";
            btnAvancarDesabilitada.Enabled = false;

            // Only the active arrows become child controls, so their Click events can fire on
            // postback and move PaginaAtual.
            this.Controls.Add( btnVoltar );
            this.Controls.Add( btnAvancar );

            base.CreateChildControls();
        }


        #region Propriedades

        [
        Bindable( true ),
        Category( "Sabre" ),
        DefaultValue( true ),
        Localizable( true )
        ]
        public bool AlinharAEsquerda
        {
            // Held in a field, not in ViewState, so it must be set again, for example in markup,
            // on each request; true selects the paged left layout.
            get { return _AlinharAEsquerda; }
            set { _AlinharAEsquerda = value; }
        }

        /// <summary>
        /// Lista de itens de ação da toolbar
        /// </summary>
        [
        Category( "Sabre" ),
        Localizable( true ),
        NotifyParentProperty( true ),
        PersistenceMode( PersistenceMode.InnerProperty )
        ]
        public List<SBImageButton> Itens
        {
            // Filled from the tag's inner markup; there is no setter, so the list itself is
            // edited.
            get { return _itens; }
        }

        public void VisibleItem(string IdItem, bool Visible)
        {
            // Example: VisibleItem("btnSalvar", false) sets Visible = false on the first item
            // whose ID matches ignoring case; an unknown ID changes nothing.
            AdicionaValorPropriedade(IdItem, Visible, "Visible");
        }

        public void EnableItem(string IdItem, bool Enable)
        {
            AdicionaValorPropriedade(IdItem, Enable, "Enabled");
        }

        private void AdicionaValorPropriedade(string IdItem, object  Valor, string NomePropriedade)
        {
            foreach (SBImageButton item in _itens)
            {
                // Stops at the first match, so a second item with the same ID is left alone.
                if (item.ID.Equals(IdItem, StringComparison.InvariantCultureIgnoreCase))
                {
                    // Looks the property up by name through reflection, so the name must match a
                    // public property of the button's runtime type.
                    item.GetType().GetProperty((NomePropriedade)).SetValue(item, Valor, null);
                    break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Método que renderiza o controle na tela.
        /// </summary>
        /// <param name="output">objeto HTML que decide qual controle sera renderizado.</param>
        protected override void RenderContents( HtmlTextWriter output )
        {
            if ( !DesignMode )
            {
                // Only the left layout pages its buttons; the right layout shows every item.
                if (AlinharAEsquerda)
                    RenderContentsEsquerda(output);
                else
                    RenderContentsDireita(output);
            }
            else
            {
                RenderContentsDesignTime( output );
            }
        }

        private void RenderContentsEsquerda(HtmlTextWriter output)
        {
            output.WriteLine("<table class=\"tabelabotaofuncionalidades\">");
            output.WriteLine("<tr>");
            output.WriteLine("<td class=\"tabelabotaofuncionalidades\" id=\"" + ObtenhaNomeTd() + "\">");

            if (_itens.Count > NUMERO_MAXIMO_BOTOES)
            {
                // qtdPaginas is the last zero-based page index. Example with 30 items: (30 - 1) /
                // 13 = 2, so pages 0, 1 and 2 show items 0-12, 13-25 and 26-29.
                int qtdPaginas = (_itens.Count - 1) / (NUMERO_MAXIMO_BOTOES - 2);
                if (PaginaAtual == 0)
                    RenderizeImagem(output, btnVoltarDesabilitada);
                else
                    RenderizeImagem(output, btnVoltar);

                if (PaginaAtual == qtdPaginas)
                    RenderizeImagem(output, btnAvancarDesabilitada);
                else
                    RenderizeImagem(output, btnAvancar);

                // On page 2 of 30 items, indice is 26, and the loop stops at j = 4 because j +
                // indice reaches 30.
                int indice = PaginaAtual * (NUMERO_MAXIMO_BOTOES - 2);
                SBImageButton[] array = _itens.ToArray();
                for (int j = 0; j < (NUMERO_MAXIMO_BOTOES - 2) && (j + indice) < array.Length; j++)
                {
                    RenderizeImagem(output, array[indice + j]);
                    output.WriteLine();
                }
            }
            else
            {
                // Up to 15 items fit, so no arrows are drawn.
                foreach (SBImageButton item in _itens)
                {
                    RenderizeImagem(output, item);
                    output.WriteLine();
                }
            }

            // In this layout the tooltip span comes after the buttons; in the right layout it
            // comes before them.
            output.WriteLine(String.Format(
                    "<span id=\"{0}\" class=\"textoareabotaoicone\" />", ObtenhaNomeSpanDica()
            ));

            output.WriteLine("</td>");
            output.WriteLine("</tr>");
            output.WriteLine("</table>");
        }

        private void RenderContentsDireita(HtmlTextWriter output)
        {
            output.WriteLine("<table class=\"tabelabotao\">");
            output.WriteLine("<tr>");
            output.WriteLine("<td class=\"tabelabotao\">");

            output.WriteLine("<span id=\"" + ObtenhaNomeSpanDica() + "\" class=\"textoareabotaoicone\"></span>");
            // This layout has no paging, even above 15 items.
            foreach (SBImageButton item in _itens)
                RenderizeImagem(output, item);

            output.WriteLine("</td>");
            output.WriteLine("</tr>");
            output.WriteLine("</table>");
        }

        private void RenderContentsDesignTime(HtmlTextWriter output)
        {
            output.WriteLine("<table class=\"tabelabotaofuncionalidades\">");
            output.WriteLine("<tr>");
            output.WriteLine("<td class=\"tabelabotaofuncionalidades\">");
            // Design view draws the buttons without the tooltip span or its scripts.
            foreach (SBImageButton item in _itens)
            {
                RenderizeImagem(output, item);
            }
            output.WriteLine("</td>");
            output.WriteLine("</tr>");
            output.WriteLine("</table>");
        }

        /// <summary>
        /// Monta os eventos onMouseOver e onMouseOut dos imageButtons para gerar as
        /// dicas na área de dica, depois mandar para o output para montar o HTML final.
        /// </summary>
        /// <param name="item"> botão que será renderizado. </param>
        private void RenderizeImagem(HtmlTextWriter output, SBImageButton item)
        {
            if (!DesignMode)
            {
                // Each handler writes the button's ToolTip into the span named by
                // ObtenhaNomeSpanDica, or clears it, on focus and blur and on mouse over and out.
                string texto = item.ToolTip;
                string addText = "document.getElementById('" + ObtenhaNomeSpanDica() + "').innerHTML= '" + texto + "';";
                string deleteText = "document.getElementById('" + ObtenhaNomeSpanDica() + "').innerHTML = '';";

                item.Attributes["onfocus"] = addText;
                item.Attributes["onblur"] = deleteText;
                item.Attributes["onmouseover"] = addText;
                item.Attributes["onmouseout"] = deleteText;
            }

            // Overwrites any CssClass set on the item, so every button renders with "botaoicone".
            item.CssClass = "botaoicone";
            item.RenderControl( output );
        }

        #region Id do span da Área de Tooltip

        /// <summary>
        /// Monta o util assim para que tenha um ID único na página.e.
        /// </summary>
        /// <returns>Retorna o <code>String</code> para ser utilizado local
        /// e globalmente nesse controle.</returns>
        private string ObtenhaNomeSpanDica()
        {
            // Built from the control ID so that several toolbars on one page get distinct span
            // IDs; for example, ID "barra" gives "barra_tip".
            return this.ID + "_tip";
        }

        /// <summary>
        /// Monta a id do td dependendo da tabela é utilizado no acionamento de javaScript.
        /// </summary>
        /// <returns>Retorna o <code>String</code> para ser utilizado local
        /// e globalmente nesse controle.</returns>
        private string ObtenhaNomeTd()
        {
            return "td_" + this.ID;
        }

        #endregion

        #region Para Botões de Scroll Lateral.

        private int PaginaAtual
        {
            // Zero-based, and a missing entry means page 0; it is kept in ViewState so the current
            // page survives postbacks.
            get { return (int)( this.ViewState["PaginaAtual"] ?? 0 ); }
            set { this.ViewState["PaginaAtual"] = value; }
        }

        private void voltar_Click( object sender, EventArgs e )
        {
            // There is no bound check here; at an end page, the arrow that would go past it is
            // drawn disabled instead.
            this.PaginaAtual--;
        }

        private void avancar_Click( object sender, EventArgs e )
        {
            this.PaginaAtual++;
        }
        #endregion

        /// <summary>
        /// Método que trata o evento de click dos botões adicionados na lista de itens.
        /// </summary>
        /// <param name="sender">objeto "imagem".</param>
        /// <param name="e">alguma coisa.</param>
        private void item_Click( object sender, EventArgs e )
        {
            if ( sender is SBImageButton )
            {
                SBImageButton imgb = (SBImageButton)sender;
                // A button with an IdOperacao goes through the default dialog's password
                // confirmation and is not run here; without a dialog, or without an IdOperacao,
                // the button runs right away.
                if ( !String.IsNullOrEmpty(imgb.IdOperacao))
                {
                    SBDialogo dlg = SBDialogo.ObtenhaPanelDialogoPadrao();
                    if(dlg != null)
                    {
                        dlg.ConfirmacaoSenha( imgb );
                        return ;
                    }
                }
                ExecuteBotao( imgb );               
            }
        }

        private void ExecuteBotao( SBImageButton imgb )
        {
            // An empty CommandName does nothing; otherwise the page method of that name is called
            // with no arguments.
            if ( !string.IsNullOrEmpty( imgb.CommandName ) )
            {
                try
                {
                    this.Page.GetType().InvokeMember( imgb.CommandName,
                        BindingFlags.InvokeMethod,
                        Type.DefaultBinder,
                        this.Page,
                        null );
                }
                catch ( TargetInvocationException e )
                {
                    // The invoked method's own exception arrives wrapped, so the inner one is
                    // shown.
                    SBDialogo dlg = SBDialogo.ObtenhaPanelDialogoPadrao();
                    if(dlg != null)
                        dlg.Erro( e.InnerException );
                }
                catch ( Exception e )
                {
                    // Covers lookup failures such as a missing method; without a default dialog,
                    // the exception goes no further.
                    SBDialogo dlg = SBDialogo.ObtenhaPanelDialogoPadrao();
                    if(dlg != null)
                        dlg.Erro( e );
                }
            }
        }
        #region IPostBackEventHandler Members

        public void RaisePostBackEvent( string eventArgument )
        {
            // eventArgument is the ID of a button searched for within this toolbar. The button
            // runs only if it is one of the listed items and is enabled and visible, and the
            // dialog is closed either way.
            SBImageButton imgb = this.FindControl( eventArgument ) as SBImageButton;
            if(imgb != null && _itens.Contains(imgb) && imgb.Enabled && imgb.Visible)
                ExecuteBotao(imgb);

            SBDialogo dlg = SBDialogo.ObtenhaPanelDialogoPadrao();
            if(dlg != null)
                dlg.Feche();
        }

        #endregion

        #region Atributos
        private bool _AlinharAEsquerda = true;
        /// <summary>
        /// Starts empty; when it has items, CreateChildControls replaces it with the filtered list.
        /// </summary>
        private List<SBImageButton> _itens = new List<SBImageButton>();

        #endregion
	}
    
	[
	DefaultProperty("Text"),
    ToolboxData("<{0}:SBTreeView runat=server></{0}:SBTreeView>")
	]
    public class SBTreeView : TreeView
	{
		public SBTreeView()
		{
		}
	}

	[
	ToolboxData("<{0}:SBWEBControl runat=server></{0}:SBWEBControl>")
    ]
    public abstract class SBWEBControl : WebControl
    {
        /// <summary>
        /// Held in fields, not in ViewState, so values set in code are not kept across postbacks.
        /// </summary>
        private string index = string.Empty;
        private string type = string.Empty;

        [
        Bindable(true),
        Category("Appearance"),
        DefaultValue(""),
        Localizable(true)
        ]
        public virtual string Type
        {
            get { return type; }
            set { type = value; }
        }

        [
        Bindable(true),
        Category("Appearance"),
        DefaultValue(""),
        Localizable(true)
        ]
        public virtual string Index
        {
            get { return index; }
            set { index = value; }
        }

        protected override void RenderContents(HtmlTextWriter output)
        {
            // Adds nothing to the base rendering.
            base.RenderContents(output);
        }
    }

    public class AssemblyResourceProvider : System.Web.Hosting.VirtualPathProvider
    {
        #region Constructors
        public AssemblyResourceProvider()
        {
        }
        #endregion

        #region Private methods

        private bool IsAppResourcePath(string virtualPath)
        {
            String checkPath = System.Web.VirtualPathUtility.ToAppRelative(virtualPath);
            // The check uses the app-relative form, so "/app/App_Resource/x" under the application
            // root "/app" matches, ignoring case.
            return checkPath.StartsWith("~/App_Resource/",
                StringComparison.InvariantCultureIgnoreCase);
        }
        #endregion

        public override bool FileExists(string virtualPath)
        {
            // Reports any ~/App_Resource/ path as existing without checking that the assembly or
            // resource is there; other paths go to the base provider.
            return (IsAppResourcePath(virtualPath) ||
                base.FileExists(virtualPath));
        }

        public override System.Web.Hosting.VirtualFile GetFile(string virtualPath)
        {
            if (IsAppResourcePath(virtualPath))
                return new AssemblyResourceVirtualFile(virtualPath);
            else
                return base.GetFile(virtualPath);
        }

        public override System.Web.Caching.CacheDependency GetCacheDependency(
            string virtualPath,
            System.Collections.IEnumerable virtualPathDependencies,
            DateTime utcStart)
        {
            // Returns no cache dependency for resource paths; other paths defer to the base
            // provider.
            if (IsAppResourcePath(virtualPath))
                return null;
            else
                return base.GetCacheDependency(virtualPath,
                    virtualPathDependencies, utcStart);
        }
    }
}
