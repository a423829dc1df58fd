using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using JalteTia.Globalizacao;
using JalteTia.Globalizacao.Interfaces;

namespace JalteTia.Apresentacao.Web.Controles
{
	/// <summary>
	/// Exibição de um botão com imagem.
	/// </summary>
	[ToolboxData("<{0}:SBImageButton runat=server></{0}:SBImageButton>")]
	public class SBImageButton : ImageButton
	{
		/// <summary>
		/// Nome da imagem que deve ser exibida.
		/// </summary>
		[DefaultValue("")]
		[Browsable(true)]
		[Category("Sabre")]
		public virtual string ImageName
		{
			get
			{
				return (string)ViewState["__ImageName"];
			}
			set
			{
				ViewState["__ImageName"] = value;
			}
		}

		/// <summary>
		/// Índice de globalização para o tooltip.
		/// </summary>
		[DefaultValue("")]
		[Browsable(true)]
		[Category("Sabre")]
		public String ToolTipIndiceGlobalizacao
		{
			get
			{
				return (string)ViewState["__ToolTipIndiceGlobalizacao"];
			}
			set
			{
				ViewState["__ToolTipIndiceGlobalizacao"] = value;
			}
		}

		/// <summary>
		/// Identificação de operação associada ao botão (método de uma classe).
		/// </summary>
		[DefaultValue("")]
		[Browsable(true)]
		[Category("Sabre")]		
		public string IdOperacao
		{
			get
			{
				return (string)ViewState["__IdOperacao"];
			}
			set
			{
				ViewState["__IdOperacao"] = value;
			}
		}

		public override string ImageUrl
		{
			get
			{
				// A non-empty ImageName always wins. A value assigned to ImageUrl is only returned
				// while ImageName is null or empty.
				if (!String.IsNullOrEmpty(ImageName))
					return GerenciadorTemas.ObtenhaImagemAplicacao(ImageName);
				return base.ImageUrl;
			}
			set
			{
				base.ImageUrl = value;
			}
		}

		public override string ToolTip
		{
			get
			{
				// The message is looked up on every read, so it follows the current culture. A
				// non-empty index hides any ToolTip assigned directly.
				if (!String.IsNullOrEmpty(ToolTipIndiceGlobalizacao))
					return Cultura.ObtenhaMensagem(ToolTipIndiceGlobalizacao);
				return base.ToolTip;
			}
			set
			{
				base.ToolTip = value;
			}
		}

		public override string ToString()
		{
			// The tooltip text, localized when an index is set, is returned here. It falls back to
			// the base result when the tooltip is empty.
			if (!String.IsNullOrEmpty(ToolTip))
				return ToolTip;

			return base.ToString();
		}
	}
}
