using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using JalteTia.Apresentacao.Interfaces;
using System.Web.UI.HtmlControls;
using System.Web;
using JalteTia.Apresentacao;

namespace JalteTia.Apresentacao.Web.Controles
{
	/// <summary>
	/// Controle que exibe um objeto que implementa IActionEvent, a seleção do controle
	/// dispara o evento associado.
	/// </summary>
	[DefaultProperty("Text")]
	[ToolboxData("<{0}:SBHyperLink runat=server></{0}:SBHyperLink>")]
	public abstract class SBHyperLink : HyperLink, ISBComponentsOperations
	{
		protected ISBActionEvent actionEvent;

		/// <summary>
		/// This is the event that selecting the link raises. Each subclass decides where it is
		/// stored.
		/// </summary>
		public abstract ISBActionEvent SBActionEvent
		{
			get;
			set;
		}

		public abstract string getText();

		/// <summary>
		/// This is the object shown by the link. Its storage is left to subclasses.
		/// </summary>
		public abstract object Object
		{
			get;
			set;
		}
	}
}
