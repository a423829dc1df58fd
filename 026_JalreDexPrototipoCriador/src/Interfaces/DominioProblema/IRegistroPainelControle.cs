/*
 * Describes a typed control-panel record whose items are reached by string key. Only the
 * dictionary reference is get-only, so entries are changed in place rather than by replacing the
 * dictionary.
 */
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using System.Collections.Generic;

namespace JalreDex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IRegistroPainelControle
    {
        #region Propriedades
        long Codigo { get; set; }
        string Descricao { get; set; }
        IDictionary<string, IItemRegistroPainelControle> ItensRegistro { get; }
        ETipoRegistroPainelControle TipoRegistro { get; set; }
        #endregion
    }
    
}
