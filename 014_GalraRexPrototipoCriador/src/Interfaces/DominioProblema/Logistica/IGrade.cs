/*
 * Holds a size grid: an id, a description, a category as text, and its list of sizes.
 */
using System.Collections.Generic;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica
{
    public interface IGrade
    {
        long Id { get; set; }
        string Descricao { get; set; }
        string Categoria { get; set; }

        IList<ITamanho> Tamanhos { get; set; }
    }
}
