using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;

namespace JalteTia.Apresentacao.Web.Controles
{
	/// <summary>
	/// Controle que exibe um item de menu que aponta para um endereço.
	/// </summary>
	[DefaultProperty("Name")]
	[ToolboxData("<{0}:SBMenuItem runat=server></{0}:SBMenuItem>")]
	public class SBMenuItem : SBImageHyperLink
	{

		/// <summary>
		/// The name is held in a field, not view state. It is lost across postbacks, so items must
		/// be rebuilt on every request.
		/// </summary>
		private string name;


		/// <summary>
		/// Construtor padrão.
		/// </summary>
		/// <param name="name">Texto do menu.</param>
		/// <param name="url">Endereço para onde será redirecionada a página no evento de click.</param>
		/// <param name="target">_blank abre em uma nova janela, _parent na mesma.</param>
		/// <param name="imageUrl">(Opcional) Ícone que será exibido junto ao texto do menu.</param>
		public SBMenuItem(string name, string url, string target, string imageUrl)
		{
			this.name = name;
			this.NavigateUrl = url;
			this.Target = target;
			// This setter updates both the anchor and the child image created by the base
			// constructor.
			base.ImageUrl = imageUrl;
		}

		/// <summary>
		/// Construtor que abre a página em uma nova janela (_blank).
		/// </summary>
		/// <param name="name">Texto do menu.</param>
		/// <param name="url">Endereço para onde será redirecionada a página no evento de click.</param>
		/// <param name="imageUrl">Ícone que será exibido junto ao texto do menu.</param>
		public SBMenuItem(string name, string url, string imageUrl)
		{
			this.name = name;
			this.NavigateUrl = url;
			// Without an explicit target, the item opens in a new window.
			this.Target = "_blank";
			base.ImageUrl = imageUrl;
		}

		/// <summary>
		/// Construtor que abre a página em uma nova janela (_blank), sem ícone no menu.
		/// </summary>
		/// <param name="name">Texto do menu.</param>
		/// <param name="url">Endereço para onde será redirecionada a página no evento de click.</param>
		public SBMenuItem(string name, string url)
		{
			this.name = name;
			this.NavigateUrl = url;
			this.Target = "_blank";
			base.ImageUrl = String.Empty;
		}

		/// <summary>
		/// Construtor que abre a página em uma nova janela (_blank), sem ícone no menu.
		/// </summary>
		/// <param name="name">Texto do menu.</param>
		public SBMenuItem(string name)
		{
			this.name = name;
			// With an empty NavigateUrl the anchor gets no href, so the item does not navigate.
			this.NavigateUrl = String.Empty;
			this.Target = "_blank";
			base.ImageUrl = String.Empty;
			
		}

		/// <summary>
		/// Exibe o Web Control.
		/// </summary>
		/// <param name="output"></param>
		protected override void RenderContents(System.Web.UI.HtmlTextWriter output)
		{
			// Only the name is written inside the anchor. A null name writes nothing.
			output.Write(Name);
		}

		/// <summary>
		/// Propriedade que armazena o texto do menu.
		/// </summary>
		[Bindable(true)]
		[Category("Appearance")]
		[Localizable(true)]
		[DefaultValue("")]
		public String Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}
	}
}
