/*
 * Contract for the IItemBalanco rows of an IBalancoEstoque: seed its products, query them with
 * MetaDadosPesquisa, save one or many, post a count, save barcode imports, and filter them by
 * product code.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Uteis.Utilitários;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Estoque
{
    public interface IMapeadorItemBalanco
    {
        void IniciaProdutosBalanco(IBalancoEstoque balanco);
        IList<IItemBalanco> ObtemItensBalanco(MetaDadosPesquisa dadosPesquisa, IBalancoEstoque balanco);
        void SalvarItemBalanco(IList<IItemBalanco> listaitembalanco);
        void SalvarItemBalanco(IItemBalanco itemBalanco);
        void LancarContagem(IItemBalanco itemBalanco, IContagemItemBalanco contagemItemBalanco);
        void SalvarImportacaoCodigoBarras(IList<IItemBalanco> itemBalancos);
        /// <summary>
        /// The filter element type T has no constraint, so the implementation decides which element
        /// types it accepts.
        /// </summary>
        IList<IItemBalanco> ObtensItensPorCodigoProduto<T>(IList<T> filtros, IBalancoEstoque balanco);
    }
}
