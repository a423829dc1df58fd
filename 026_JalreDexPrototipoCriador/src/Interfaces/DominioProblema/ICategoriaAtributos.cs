/*
 * Describes a named group of attributes; each IAtributo in Atributos points back through its
 * Categoria property.
 */
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using System.Collections.Generic;

namespace JalreDex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface ICategoriaAtributos
    {
        #region Propriedades
        long Codigo { get; set; }
        string Descricao { get; set; }
        IList<IAtributo> Atributos { get; set; } 
        #endregion
    }
}
