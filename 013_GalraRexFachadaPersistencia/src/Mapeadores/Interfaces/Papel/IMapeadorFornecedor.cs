using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel
{
    /// <summary>
    /// Data-access contract for suppliers; each overload looks suppliers up by a different kind of
    /// criterion.
    /// </summary>
    public interface IMapeadorFornecedor
    {
        /// <summary>
        /// Obtenha uma lista de objetos Fornecedor de acordo com o valor e filtro fornecido
        /// </summary>
        /// <returns></returns>
        IList<IFornecedor> ObtenhaFornecedores(string valor, EFiltrosPesquisa filtro);

        /// <summary>
        /// Obtenha uma lista
        /// de objetos Fornecedor
        /// de acordo com o valor fornecido
        /// </summary>
        /// <param name="valor">O valor a ser filtrado</param>
        /// <returns></returns>
        IList<IFornecedor> ObtenhaFornecedores(string valor);

        /// <summary>
        /// Finds suppliers from a set of orders rather than from a search value, for report code
        /// that starts from orders.
        /// </summary>
        IList<IFornecedor> ObtenhaFornecedores(IList<IPedido> pedidos);

        /// <summary>
        /// Obtenha o objeto Fornecedor do codigo passado.
        /// </summary>
        /// <param name="codigo">O código com o qual será realizada a pesquisa do objeto.</param>
        /// <returns></returns>
        IFornecedor ObtenhaFornecedor(long codigo);
    }
}
