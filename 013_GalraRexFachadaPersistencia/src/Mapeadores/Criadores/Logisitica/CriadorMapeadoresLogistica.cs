/*
 * Collects the product-related mapper factories: category, product, service, product group, CNAE
 * service and bar code. Every method is a one-line pass-through that asks the inherited
 * CriadorAbstrato.Crie for its interface type. No state is shared between them, so call order does
 * not matter.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Financeiro;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica;
using JalteTia.Utilitarios.Criadores;
using GalraRex.FachadaPersistencia.Mapeadores.Logistica;
using GalraRex.FachadaPersistencia.Mapeadores.Financeiro;
namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Logisitica
{
    public class CriadorMapeadoresLogistica: CriadorAbstrato
    {
        public static IMapeadorCategoriaProduto CrieMapeadorCategoriaProduto()
        {
            return Crie<IMapeadorCategoriaProduto>();
        }

        public static IMapeadorProduto CrieMapeadorProduto()
        {
            return Crie<IMapeadorProduto>();
        }

        public static IMapeadorServico CrieMapeadorServico()
        {
            return Crie<IMapeadorServico>();
        }
        /// <summary>
        /// Despite the plural name, this returns one IMapeadorGrupoProduto from Crie, exactly like
        /// its siblings.
        /// </summary>
        public static IMapeadorGrupoProduto CrieMapeadorGrupoProdutos()
        {
            return Crie<IMapeadorGrupoProduto>();
        }

        public static IMapeadorCnaeServico CrieMapeadorCnaeServico()
        {
            return Crie<IMapeadorCnaeServico>();
        }

        public static IMapeadorCodigoBarras CrieMapeadorCodigoBarras()
        {
            return Crie<IMapeadorCodigoBarras>();
        }
     
     
    }
}
