/*
 * Builds a LayoutArquivoInteracaoBalanca from the type's NomeArquivo; that constructor loads and
 * parses the file right away.
 */
using BRIREVAN.FachadaPersistencia.DominioDoProblema;
using BRIREVAN.FachadaPersistencia.Utilitarios;

namespace BRIREVAN.FachadaPersistencia.Criadores
{
	public class CriadorLayoutInteracaoBalanca
	{
		public static LayoutArquivoInteracaoBalanca Crie(ETipoArquivoInteracaoBalanca tipoArquivo)
		{
			return new LayoutArquivoInteracaoBalanca(tipoArquivo.NomeArquivo);
		}
	}
}
