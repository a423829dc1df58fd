/*
 * Wraps the list of detailed collection-order reports in a single object.
 */
using System.Collections.Generic;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Relatorios
{
    public interface IRelatorioOrdensColetaAnaliticas
    {
        List<IRelatorioOrdemColetaAnalitico> Ordens { get; set; }
    }
}
