/*
 * Lets the user pick a start date, an end date and whether cash receipts are included, then asks a
 * financial screen controller for the collection bordereau rows in that range and opens them in a
 * report preview. A help label shows an informative message explaining these steps.
 */
using GalraRex.Controle.Interfaces.Controladores.Financeiro;
using GalraRex.Controle.Controladores.Financeiro;
using JalteTia.Apresentacao.Gerenciadores;
using GalraRex.Controle.Interfaces.CIH.Financeiro;
using JalteTia.Apresentacao.Win.Controles;
using JalteTia.Enumeradores.Apresentacao;
using System.Collections.Generic;
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Financeiro;
using DevExpress.XtraReports.UI;
using GalraRex.CIH_WinForms.Financeiro.Relatorios;
using System.Windows.Forms;
using JalteTia.Apresentacao.Win;
namespace GalraRex.CIH_WinForms.Financeiro
{
	public partial class FormBorderoCobranca : FormBaseWin, IFormBorderoCobranca
	{
		public FormBorderoCobranca()
		{
			InitializeComponent();
		}

		private void btGerarRelatorioBordero_Click(object sender, EventArgs e)
		{
			IControladorTelaFormBorderoCobranca controlador = new ControladorTelaFormBorderoCobranca();
			// ValorObjeto is unboxed straight to DateTime; the designer seeds it with a DateTime,
			// and any other value, or null, makes the cast throw before the controller is called.
			DateTime dataInicio = (DateTime)sbCalendarioInicio.ValorObjeto;
			DateTime dataFim = (DateTime)sbCalendarioFim.ValorObjeto;
			// The checkbox state decides whether cash receipts in the period are included in the
			// returned list.
			IList<DtoBorderoCobranca> listaDtoParaRelatorio = controlador.GerarRelatorioBorderoCobranca(dataInicio,dataFim, sbCheckBoxCompraVista.Checked);
			RelatorioBorderoCobranca relatorioBorderCobranca = new RelatorioBorderoCobranca();
			relatorioBorderCobranca.DataSource = listaDtoParaRelatorio;
			relatorioBorderCobranca.ShowPreview();
		}

		private void sbLabel3_Click(object sender, EventArgs e)
		{
			GerenciadorMensagem.Instancia.PubliqueMensagem("Ajuda", "	 Para utilização da tela relatorio borderô cobrança" +
																 " e nescessario informa o perido ao qual deseja que" +
																 " o relatório seja gerado.\r\n	 Caso queira que o relatório " +
																 "contenha recebimentos a vista, marque o CheckBox logo a baixo" +
																 " dos calendários e clique em relatório " +
																 "\r\n\r\n "
																 , EnumeradorTipoMensagem.INFORMATIVA);
		}
	}
}
