/*
 * A screen exposes its controls as objects keyed by string.
 */
using System.Collections.Generic;

namespace JalteTia.Apresentacao.Interfaces
{
    public interface ITela
    {
        IDictionary<string, object> Controles { get; }
    }
}
