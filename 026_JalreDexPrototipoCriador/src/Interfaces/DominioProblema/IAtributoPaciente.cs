/*
 * Ties one attribute to one patient with a list of values; each IValorAtributo repeats the same
 * Paciente and Atributo, so the pair is held in both places.
 */
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using System.Collections.Generic;

namespace JalreDex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IAtributoPaciente
    {
        #region Propriedades
        IAtributo Atributo { get; set; } //faz a ligação com a categoria também
        IPaciente Paciente { get; set; }
        IList<IValorAtributo> Valores { get; set; } 
        #endregion
    }
}
