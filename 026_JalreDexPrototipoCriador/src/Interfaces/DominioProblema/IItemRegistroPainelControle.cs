/*
 * Holds one control-panel setting whose Valor is always text, with TipoValor telling how to read
 * it and Registro linking to the parent record.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IItemRegistroPainelControle
    {
        #region Propriedades
        long Codigo { get; set; }
        string Descricao { get; set; }
        string Identificador { get; set; }
        string Valor { get; set; }
        ETipoDado TipoValor { get; set; }
        IRegistroPainelControle Registro { get; set; }        
        #endregion
    }
}
