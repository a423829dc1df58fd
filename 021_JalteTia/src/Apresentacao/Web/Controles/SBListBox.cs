using System.ComponentModel;

namespace JalteTia.Apresentacao.Web.Controles
{
	/// <summary>
	/// Controle que exibe uma lista de opções ao usuário.
	/// </summary>
	[DefaultProperty("Text")]
	[System.Web.UI.ToolboxData("<{0}:SBListBox runat=server></{0}:SBListBox>")]
	public class SBListBox : System.Web.UI.WebControls.ListBox
	{
		/// <summary>
		/// It behaves exactly as ListBox; only the type and the toolbox tag differ.
		/// </summary>
		public SBListBox()
			: base()
		{			
		}
	}
}
