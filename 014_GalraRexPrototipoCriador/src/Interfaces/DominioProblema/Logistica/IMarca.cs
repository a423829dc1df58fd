/*
 * Holds a brand: a string code, a name, logo text, a status flag and its products.
 */
using System.Collections.Generic;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica
{
    public interface IMarca
    {
        string Codigo { get; set; }
        string Nome { get; set; }
        string Logomarca { get; set; }
        bool Status { get; set; }

        IList<IProduto> Produtos { get; set; }
    }
}
