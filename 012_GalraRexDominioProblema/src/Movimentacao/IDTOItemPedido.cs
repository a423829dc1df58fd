/*
 * Declares the read-write contract for each item passed to IDTOPedido.AdicionarItem: text code,
 * description, unit and brand, double quantity and values, plus an EnderecoEstoque.
 */
using GalraRex.DominioProblema.Logistica;

namespace GalraRex.DominioProblema.Movimentacao
{
    public interface IDTOItemPedido
    {
        string Codigo { get; set; }
        string Descricao { get; set; }
        string Unidade { get; set; }
        double Quantidade { get; set; }
        double ValorUnitario { get; set; }
        double ValorTotal { get; set; }
        string Marca { get; set; }
        EnderecoEstoque EnderecoEstoque { get; set; }
    }
}
