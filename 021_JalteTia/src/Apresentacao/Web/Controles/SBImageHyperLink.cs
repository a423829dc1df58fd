using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using JalteTia.Apresentacao.Interfaces;
using System.ComponentModel;

namespace JalteTia.Apresentacao.Web.Controles
{
	/// <summary>
	/// Controle que exibe uma imagem e um objeto que implementa ISBActionEvent.
	/// </summary>
	[DefaultProperty("Text")]
	[ToolboxData("<{0}:SBImageHyperLink runat=server></{0}:SBImageHyperLink>")]
	public class SBImageHyperLink : SBHyperLink
	{
		// Exibe a imagem
		private Image picture = new Image();

		/// <summary>
		/// Construtor padrão.
		/// </summary>
		public SBImageHyperLink()
		{
			// Adiciona a imagem
			this.Controls.Add(picture);
		}

		/// <summary>
		/// Exibe o Web Control.
		/// </summary>
		/// <param name="output"></param>
		protected override void RenderContents(HtmlTextWriter output)
		{
			// Only the child image is written inside the anchor, so Text never appears. The anchor
			// tag itself comes from the base render.
			picture.RenderControl(output);
		}

		/// <summary>
		/// Endereço da imagem que deve ser exibida.
		/// </summary>
		public override string ImageUrl
		{
			get
			{
				// The value the base keeps in view state is copied into the child image on every
				// read. This keeps both in step even when the setter did not run on this request,
				// e.g. after the value was restored from view state.
				picture.ImageUrl = base.ImageUrl;
				return picture.ImageUrl;
			}
			set
			{
				base.ImageUrl = value;
				picture.ImageUrl = value;
			}
		}

		/// <summary>
		/// Esta propriedade não deve ser utilizada - método sobrecarregado.
		/// </summary>
		[Browsable(false)]
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
			}
		}

		public override string getText()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public override object Object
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

		public override ISBActionEvent SBActionEvent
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
	}
}
