/*
 * Lists the kinds of person a record can be, with NaoDefinida as the zero default.
 */
namespace MivoZa.DominioProblema.Enumeradores
{
    public enum ETipoDefinicaoPessoa
    {
        NaoDefinida = 0,
        Cliente = 1,
        Fornecedor = 2,
        Funcionario = 3,
        Transportadora = 4,
        Veiculos = 5,
        Outros = 6
    }
}
