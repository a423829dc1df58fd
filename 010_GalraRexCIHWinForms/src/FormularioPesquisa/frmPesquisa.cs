/*
 * Search form that lays out a text box above a read-only grid whose columns bind to the
 * Identificador, Numero and DataEmissao fields.
 */
using GalraRex.PrototipoCriador;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO;
using System.Windows.Forms;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Apresentacao.Win.Controles;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;

namespace GalraRex.CIH_WinForms.FormularioPesquisa
{
	public partial class frmPesquisa : Form
	{
		public frmPesquisa()
		{
			// Only builds the layout, so the grid starts without a data source.
			InitializeComponent();
		}
	}
}
