/*
 * Static factories for logistics and stock concepts: CNAE service entries, product categories and
 * groups, stock balances with their counts, barcodes, inventories, stock and legacy parameters.
 * Every method requests its interface from the inherited Crie without arguments. None of the
 * parent and child pairs (balance and item, count and item count, inventory and item) are linked
 * here, so callers must connect them.
 */
using JalteTia.Utilitarios.Criadores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;

namespace GalraRex.PrototipoCriador.Criadores.Metadados.Logistica
{
    public class CriadorConceitosLogistica : CriadorAbstrato
    {
        #region CnaeServico
        public static ICnaeServico CrieCnaeServico()
        {
            return Crie<ICnaeServico>();
        }
        #endregion CnaeServico


        #region Categoria Produto
        public static ICategoriaProduto CrieCategoriaProduto() {
            return Crie<ICategoriaProduto>();
        }
        #endregion Categoria Produto

        #region Produto


		#region Estoque
		public static IBalancoEstoque CrieBalancoEstoque() {
			return Crie<IBalancoEstoque>();
		}

		/// <summary>
		/// This returns an IItemBalanco. The BalancoEstoque part of the method name does not change
		/// the requested type.
		/// </summary>
		public static IItemBalanco CrieItemBalancoEstoque() {
			return Crie<IItemBalanco>();
		}

		public static ICodigoBarras CrieCodigoBarras() {
			return Crie<ICodigoBarras>();
		}

		public static IContagemBalanco CrieContagemBalanco() {
			return Crie<IContagemBalanco>();
		}

		public static IContagemItemBalanco CrieContagemItemBalanco() {
			return Crie<IContagemItemBalanco>();
		}

		public static IContagemPorCodigoBarras CrieContagemPorCodigoBarras() {
			return Crie<IContagemPorCodigoBarras>();
		}

		public static IInventario CrieInventario() {
			return Crie<IInventario>();
		}

		public static IItemInventario CrieItemInventario() {
			return Crie<IItemInventario>();
		}
		#endregion Estoque

		public static IGrupoProduto CrieGrupoProduto() {
			return Crie<IGrupoProduto>();
		}
		public static IParametroLegado CrieParametroLegado() {
			return Crie<IParametroLegado>();
		}

		public static IEstoque CrieEstoque() {
			return Crie<IEstoque>();
		}
		#endregion Produto
	}
}
