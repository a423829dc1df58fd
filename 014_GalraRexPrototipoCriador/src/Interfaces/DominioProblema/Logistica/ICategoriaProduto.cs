/*
 * Models a product category as a tree node. Each category points to its parent, lists its child
 * categories and holds the products assigned to it.
 */
using System.Collections.Generic;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica
{
    public interface ICategoriaProduto
    {
        long Codigo { get; set; }
        string Descricao { get; set; }
        bool Status { get; set; }

        ICategoriaProduto GrupoProdutoPai { get; set; }
        IList<IProduto> ListaProdutos { get; set; }
        IList<ICategoriaProduto> ListaFilhos { get; set; }
    }
}
