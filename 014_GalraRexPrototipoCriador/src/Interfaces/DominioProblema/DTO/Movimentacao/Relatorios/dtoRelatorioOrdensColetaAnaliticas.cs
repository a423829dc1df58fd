/*
 * Wraps the list of analytical collection orders for one report.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Relatorios;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Relatorios
{
    public class dtoRelatorioOrdensColetaAnaliticas : IRelatorioOrdensColetaAnaliticas
    {
        /// <summary>
        /// Starts as an empty list, so callers can add to it at once; the setter can still replace
        /// it, even with null.
        /// </summary>
        private List<IRelatorioOrdemColetaAnalitico> _ordens = new List<IRelatorioOrdemColetaAnalitico>();
        public List<IRelatorioOrdemColetaAnalitico> Ordens
        {
            get { return _ordens; }
            set { _ordens = value; }
        }
    }
}
