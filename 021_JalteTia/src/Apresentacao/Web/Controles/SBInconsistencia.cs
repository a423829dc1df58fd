/// JalteTia.Apresentacao.Web.Controles.SBInconsistencia.cs
/// 
/// Classe de controle para exibição de inconsistência.
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Globalizacao;

namespace JalteTia.Apresentacao.Web.Controles
{
	/// <summary>
	/// Controle que exibe uma inconsistência do tipo obrigatoriedade de preenchimento.
	/// </summary>
	[DefaultProperty("Text")]
	[ToolboxData("<{0}:SBInconsistencia runat=server></{0}:SBInconsistencia>")]
	public class SBInconsistencia : CompositeControl, ISBControle, IConsistencia
	{
		private IGerenciadorApresentacao _GerenciadorUI;
		/// <summary>
		/// Image file name, passed through GerenciadorTemas.ObtenhaImagemAplicacao and then
		/// ResolveClientUrl in RenderContents to build the icon's src.
		/// </summary>
		private String ImageName = "seta_erro.gif";

		public SBInconsistencia()
		{
		}

		[Bindable(true)]
		[Category("Sabre")]
		[DefaultValue("")]
		[Localizable(true)]
		[Browsable(true)]
		public string IDComponenteControlado
		{
			get
			{
				// The ?? turns an unset ViewState entry into an empty string, so readers of this
				// property never get null.
				return (String)ViewState["_SBI_IDComponenteControlado"] ?? String.Empty;
			}
			set
			{
				ViewState["_SBI_IDComponenteControlado"] = value;
			}
		}

		[Bindable(true)]
		[DefaultValue(false)]
		[Localizable(true)]
		[Category("Sabre")]
		public bool EhObrigatorio
		{
			get
			{
				bool b;

				// The flag is stored as the string "True" or "False". When unset,
				// Convert.ToString(null) gives an empty string, TryParse fails and b stays false,
				// so a new control reads as not required.
				bool.TryParse(Convert.ToString(ViewState["_SBI_EhObrigatorio"]), out b);

				return b;
			}
			set
			{
				ViewState["_SBI_EhObrigatorio"] = value.ToString();
			}
		}

		[DefaultValue(false)]
		[Category("Sabre")]
		public bool EhInconsistente
		{
			get
			{
				bool b;

				// Parsed the same way as EhObrigatorio, so unset means consistent and the error
				// arrow is hidden. The setter writes the same ViewState key, so a key change must
				// be made in both places.
				bool.TryParse(Convert.ToString(ViewState["_SBI_EhIconsistente"]), out b);

				return b;
			}
			set
			{
				ViewState["_SBI_EhIconsistente"] = value.ToString();
			}
		}

		[Bindable(true)]
		[Category("Sabre")]
		[DefaultValue("")]
		[Localizable(true)]
		[Browsable(true)]
		public string MetodoValidador
		{
			get
			{
				return (String)ViewState["_SBI_MetodoValidador"] ?? String.Empty;
			}
			set
			{
				ViewState["_SBI_MetodoValidador"] = value;
			}
		}

		[Bindable(true)]
		[Category("Sabre")]
		[DefaultValue("")]
		[Localizable(true)]
		[Browsable(true)]
		public String IndiceInconsistencia
		{
			get
			{
				return (String)ViewState["_SBI_IndiceInconsistencia"] ?? String.Empty;
			}
			set
			{
				ViewState["_SBI_IndiceInconsistencia"] = value;
			}
		}

		[Bindable(true)]
		[Category("Appearance")]
		[DefaultValue("")]
		[Localizable(true)]
		public String Text
		{
			get
			{
				return (String)ViewState["Text"] ?? String.Empty;
			}
			set
			{
				ViewState["Text"] = value;
			}
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			writer.Write(EhObrigatorio ? "<span class=\"obrigatorio\">*</span>" : "");
			// Visibility hidden rather than display none keeps the arrow's space in the layout, so
			// the text beside it does not shift when EhInconsistente toggles on a postback.
			writer.Write(@"<span style=""visibility: " + (EhInconsistente ? "visible" : "hidden") + @"""" + @">");
			// The message is looked up on every render from the current culture; with no
			// IndiceInconsistencia set, the lookup gets an empty index.
			string alert = Cultura.ObtenhaMensagem(IndiceInconsistencia);
			// JavaScriptStringEncode runs first, so quotes in the message cannot end the ddrivetip
			// string argument. HtmlAttributeEncode then protects the double-quoted onmouseover
			// attribute. The browser undoes the attribute encoding before running the script, so
			// this order must stay.
			writer.Write("&nbsp&nbsp<img src=\"" + this.ResolveClientUrl(GerenciadorTemas.ObtenhaImagemAplicacao(this.ImageName)) + "\" onmouseover=\"ddrivetip('" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(alert)) + "','red',180,this)\" />");
			writer.Write(@"</span>");
		}

		#region ISBControle Members

		/// <summary>
		/// Every ISBControle member in this region throws on any access, so generic code that walks
		/// ISBControle controls must skip this one.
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

		/// <summary>
		/// Valor, ValorBooleano, ValorInteiro, Visivel and Habilitado throw plain Exception, not
		/// NotImplementedException, so a catch for NotImplementedException alone will not stop
		/// them.
		/// </summary>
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

		/// <summary>
		/// To clear the error display, set EhInconsistente to false; this method cannot be used for
		/// that.
		/// </summary>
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

		public bool Visivel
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

		public bool Habilitado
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
