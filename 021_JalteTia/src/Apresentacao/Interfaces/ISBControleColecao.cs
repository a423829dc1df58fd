/*
 * A control that holds a list of values in addition to its single value.
 */
using System.Collections;

namespace JalteTia.Apresentacao.Interfaces
{
    public interface ISBControleColecao : ISBControle
    {
        IList Valores { get; set; }
    }
}
