/*
 * Saves text content as a file, given a folder address and a file name, and returns a bool.
 */
namespace JalteTia.Utilitarios.Interfaces
{
    public interface IUtilitarioDeEntradaSaida
    {
        bool SalvarArquivo(string conteudo, string enderecoArquivo, string nomeArquivo);
    }
}
