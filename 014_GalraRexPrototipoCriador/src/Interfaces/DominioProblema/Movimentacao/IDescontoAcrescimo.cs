/*
 * Holds a discount or surcharge as a value plus a type; Calcular applies it to a nominal amount.
 */
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao
{
    public interface IDescontoAcrescimo
    {
        decimal Calcular(decimal valorNominal);

        decimal Valor { get; set; }
        ETipoDesconto Tipo { get; set; }
    }
}
