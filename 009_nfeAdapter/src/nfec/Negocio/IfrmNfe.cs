/*
 * Declares a dialog that receives the company's code, name and CNPJ and can be shown.
 */
namespace nfec.Negocio
{
	public interface IfrmNfe
	{
		void PopulaDadosEmpresa(string codigoEmpresa, string razaoSocial, string cnpj);

		void ShowDialog();
	}
}
