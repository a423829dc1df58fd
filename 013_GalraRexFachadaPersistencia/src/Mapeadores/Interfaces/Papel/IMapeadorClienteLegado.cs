using System.Collections.Generic;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel
{
    /// <summary>
    /// Customer queries over the legacy customer model.
    /// </summary>
    public interface IMapeadorClienteLegado
    {
        /// <summary>
        /// Obtém todos os cliente. Dependendo do parametro filtro pode filtrar os clientes inadimplentes e inativos.
        /// </summary>
        /// <param name="pesquisa">Filtro da pesquisa.</param>
        /// <param name="valor">Valor que será aplicado ao filtro.</param>
        /// <returns>Clientes filtrados por filtro e pesquisa.</returns>
        IList<IClienteLegado> ObtenhaClientes(string valor, EFiltrosPesquisa pesquisa, ETipoCliente cliente);

        /// <summary>
        /// Retorna o cliente que possue o codigo            
        /// </summary>
        /// <param name="codigo">codigo do cliente</param>
        /// <returns>retorna o cliente caso exista se não retorna nulo</returns>
        IClienteLegado ObtenhaCliente(long codigo);

        /// <summary>
        /// Verifica e retorna um valor booleano se o codigoCliente é referente a um cliente que possui títulos em aberto.
        /// </summary>
        bool VerifiqueSeClientePossuiContasEmAberto(long codigoCliente);
    }
}
