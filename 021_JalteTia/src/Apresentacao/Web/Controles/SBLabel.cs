using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Globalizacao;
using JalteTia.Globalizacao.Interfaces;

namespace JalteTia.Apresentacao.Web.Controles
{
	/// <summary>
	/// Controle que exibe um texto(label).
	/// </summary>
	[DefaultProperty("Text")]
	[ToolboxData("<{0}:SBLabel runat=server></{0}:SBLabel>")]
	public class SBLabel : Label, ISBControle, IComponenteGlobalizado
	{
		private const string scriptID = "___@@@SBCMPTS";

		/// <summary>
		/// Construtor padrão.
		/// </summary>
		public SBLabel()
			: base()
		{
			// Indice must be set here because its getter calls ToString on the view-state entry
			// and throws when the entry is missing.
			Indice = String.Empty;
		}

		/// <summary>
		/// Texto a ser exibido.
		/// </summary>
		[Bindable(true)]
		[Category("Appearance")]
		[DefaultValue("")]
		[Localizable(true)]
		public override string Text
		{
			get
			{
				// This is null when no text was ever stored.
				String s = (ViewState["Text"] != null) ? ViewState["Text"].ToString() : null;
				// A non-empty Indice overrides the stored text. The message is fetched on every
				// read, so it follows the current culture.
				if (Indice != string.Empty)
				{
					s = Cultura.ObtenhaMensagem(Indice.ToString());
				}

				return s;
			}

			set
			{
				ViewState["Text"] = value;
			}
		}

		/// <summary>
		/// Exibe o Web Control.
		/// </summary>
		/// <param name="output"></param>
		protected override void RenderContents(HtmlTextWriter output)
		{
			output.Write(Text);
		}

		#region ISBControle Members

		/// <summary>
		/// Esta propriedade não tem efeito no controle.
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

		/// <summary>
		/// Esta propriedade não tem efeito no controle.
		/// </summary>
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

		/// <summary>
		/// Esta propriedade não tem efeito no controle.
		/// </summary>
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
		/// Valor a ser atribuído ao campo, internamente ele atribui este valor à propriedade Text.
		/// </summary>
		[Bindable(true)]
		[Category("Sabre")]
		[DefaultValue("")]
		[Localizable(true)]
		public string Valor
		{
			get
			{
				// This goes through Text, so it returns the localized message whenever Indice is
				// set.
				return Text;
			}
			set
			{
				Text = value;
			}
		}

		/// <summary>
		/// Não disponível.
		/// </summary>
		[Bindable(true)]
		[Category("Sabre")]
		[DefaultValue("")]
		[Localizable(true)]
		public bool ValorBooleano
		{
			get
			{
				throw new Exception("Propriedade não implementada.");
			}
			set
			{
				Text = value.ToString();
			}
		}

		/// <summary>
		/// Valor inteiro atribuído ao campo, o valor será convertido para a apresentação.
		/// </summary>
		[Bindable(true)]
		[Category("Sabre")]
		[DefaultValue("")]
		[Localizable(true)]
		public int ValorInteiro
		{
			get
			{
				// int.Parse throws FormatException on empty or non-numeric text, including a
				// localized message. For example, setting 1234 stores "1234" and reads back 1234.
				return int.Parse(Text);
			}
			set
			{
				Text = value.ToString();
			}
		}

		/// <summary>
		/// Esta propriedade não tem efeito no controle.
		/// </summary>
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
		/// Esta operação não tem efeito no controle.
		/// </summary>
		public void Limpar()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Esta propriedade não tem efeito no controle.
		/// </summary>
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
		/// Indica se o controle fica visível/invisível na página.
		/// </summary>
		[Bindable(true)]
		[Category("Sabre")]
		[DefaultValue("")]
		[Localizable(true)]
		public bool Visivel
		{
			get
			{
				// An invisible control renders nothing to the page.
				return Visible;
			}
			set
			{
				Visible = value;
			}
		}

		/// <summary>
		/// Indica se o controle está habilitado.
		/// </summary>
		[Bindable(true)]
		[Category("Sabre")]
		[DefaultValue("")]
		[Localizable(true)]
		public bool Habilitado
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
			}
		}
		#endregion
		private void registraScript()
		{
			
			// This check keeps the block to a single copy when many labels share one page.
			if (!Page.IsClientScriptBlockRegistered(scriptID))
			{
				String script = "<script type='text/JavaScript'>";
				script += "function alteraRotulo(idCtrl,rotulo) { document.getElementById(idCtrl).innerText = rotulo;}";
				script += "</script>";
				Page.RegisterClientScriptBlock(scriptID, script);
			}
		}

		#region IComponenteGlobalizado Members

		/// <summary>
		/// Atualiza o componente de acordo com a cultura corrente.
		/// </summary>
		public void Atualize()
		{
			// The value read uses the current culture and is stored back into view state. If
			// Indice is later cleared, that stored text stays in the culture used here.
			Text = Text;
		}

		/// <summary>
		/// Indice de globalização para o componente.
		/// </summary>
		[Bindable(true)]
		[Category("SB Globalizacao")]
		[DefaultValue("")]
		[Localizable(true)]
		public string Indice
		{
			get
			{
				// The entry must never be null. The constructor stores an empty string so this
				// read succeeds.
				return ViewState["___@ID_GLOBALIZATION"].ToString();

			}

			set
			{
				ViewState["___@ID_GLOBALIZATION"] = value;
			}

		}

		#endregion
	}
}
