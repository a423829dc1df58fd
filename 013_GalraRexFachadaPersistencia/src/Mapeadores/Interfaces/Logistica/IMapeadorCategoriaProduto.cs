/*
 * Contract for ICategoriaProduto storage: save, query by object or by code, alter, delete, list
 * child categories, list a category's products, list all categories, and update associations in
 * bulk.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica
{
    public interface IMapeadorCategoriaProduto
    {
       

        /// <summary>
        /// Salvar and Alterar hand back an ICategoriaProduto instead of void, and Excluir reports
        /// its outcome as a bool.
        /// </summary>
        ICategoriaProduto Salvar(ICategoriaProduto categoria);

        ICategoriaProduto Consultar(ICategoriaProduto categoria);

        ICategoriaProduto Consultar(long codigocategoria);

        ICategoriaProduto Alterar(ICategoriaProduto categoria);

        bool Excluir(ICategoriaProduto categoria);

        IList<ICategoriaProduto> ObtenhacategoriasProdutosFilhos(ICategoriaProduto categoria);

        IList<IProduto> ObtenhaProdutos(ICategoriaProduto categoria);

        IList<ICategoriaProduto> ObtenhaTodoscategorias();

        void AtualizarAssociacoescategoriaProdutos(IList<ICategoriaProduto> categorias);
    }
}
