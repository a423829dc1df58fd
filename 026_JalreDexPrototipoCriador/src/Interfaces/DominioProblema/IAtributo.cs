/*
 * Describes a configurable attribute with a type enum and a category;
 * ICategoriaAtributos.Atributos lists attributes back, so the link runs both ways.
 */
using JalreDex.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IAtributo
    {
        #region Propriedades
        long Codigo { get; set; }
        string Descricao { get; set; }
        ETipoAtributo TipoAtributo { get; set; }
        ICategoriaAtributos Categoria { get; set; }
        #endregion

    }
}
