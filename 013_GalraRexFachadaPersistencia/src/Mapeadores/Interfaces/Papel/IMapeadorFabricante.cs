using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel
{
    public interface IMapeadorFabricante
    {
        /// <summary>
        /// Loads one manufacturer by its code.
        /// </summary>
        IFabricante ObtenhaFabricante(long codigo);

        /// <summary>
        /// Obtém todas as marcas que foram utilizadas em uma lista de pedidos.
        /// </summary>
        /// <param name="pedidos">Pedidos para serem obtidos as marcas.</param>
        /// <returns>Marcas obtidas.</returns>
        IList<IFabricante> ObtenhaMarcasPorPedido(IList<IPedido> pedidos);
    }
}
