using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel
{
    /// <summary>
    /// Data-access contract for salespeople; the single lookup is named Consultar, unlike the
    /// Obtenha pattern used by the other contracts.
    /// </summary>
    public interface IMapeadorVendedor
    {
        /// <summary>
        /// Obtenha uma lista de objetos Vendedor
        /// de acordo com o valor e filtro fornecido.
        /// </summary>
        /// <param name="valorBusca">O valor a ser filtrado</param>
        /// <param name="filtro">O filtro a ser aplicado na consulta.</param>
        /// <returns></returns>
        IList<IVendedor> ObtenhaVendedores(string valorBusca, EFiltrosPesquisa filtro);
        /// <summary>
        /// Looks up one salesperson by code.
        /// </summary>
        IVendedor Consultar(long codigo);
    }
}
