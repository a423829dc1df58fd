/*
 * Groups collection orders under one collection number, with settable totals for boxes, pairs and
 * the collection value.
 */
using System.Collections.Generic;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao
{
    public interface IGrupoOrdemColeta
    {
        long NumeroColeta { get; set; }
        List<IOrdemColeta> ListaOrdensColeta { get; set; }
        decimal TotalCaixas { get; set; }
        decimal TotalPares { get; set; }
        decimal TotalDaColeta { get; set; }
    }
}
