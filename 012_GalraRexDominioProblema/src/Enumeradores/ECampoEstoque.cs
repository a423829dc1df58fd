/*
 * Lists the stock quantity fields, numbered 0 to 4. Each Description gives the field's display
 * text, with "Excesso/Falta" for ExcessoFalta.
 */
using System.ComponentModel;

namespace GalraRex.DominioProblema.Enumeradores
{
    public enum ECampoEstoque
    {
        [Description("Quantidade")]
        Quantidade = 0,
        [Description("Producao")]
        Producao = 1,
        [Description("Transito")]
        Transito = 2,
        [Description("Excesso/Falta")]
        ExcessoFalta = 3,
        [Description("Reservada")]
        Reservada = 4
    }
}
