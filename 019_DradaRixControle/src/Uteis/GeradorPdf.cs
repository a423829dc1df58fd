using DradaRix.Controle.Interfaces.Uteis;
using JalteTia.Utilitarios;

namespace DradaRix.Controle.Uteis
{
	/// <summary>
	/// Implementação de IGeradorPdf.
	/// </summary>
	public class GeradorPdf : IGeradorPdf
	{
		/// <summary>
		/// Gera um boleto em Pdf.
		/// </summary>
		/// <param name="diretorio">Diretório onde o arquivo será gerado</param>
		/// <param name="html">Arquivo Html que fornecerá o layout do boleto</param>
		/// <param name="numeroDocumento">Número do documento, o qual dará nome ao Pdf gerado</param>
		/// <param name="margemSuperior">Margem Superior da página.</param>
		public void GerarPdfBoleto(string diretorio, string html, string numeroDocumento, string margemSuperior)
		{
			// Every argument is handed to UtilitarioPdf unchanged, so any checks on the directory,
			// layout or margin happen there and not in this class.
			UtilitarioPdf.GerarBoleto(diretorio, html, numeroDocumento, margemSuperior);
		}
	}
}
