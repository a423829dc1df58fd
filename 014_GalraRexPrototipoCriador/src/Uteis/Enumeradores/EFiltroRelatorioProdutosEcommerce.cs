/*
 * Defines the filters of the e-commerce product report as enumerator values with long codes 1 and
 * 2. Each getter creates a new instance on every read.
 */
using JalteTia.Enumeradores;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    public class EFiltroRelatorioProdutosEcommerce : EnumeradorAbstrato<EFiltroRelatorioProdutosEcommerce>
    {
        protected EFiltroRelatorioProdutosEcommerce(object codigo, string nome) : base(codigo, nome) { }

        protected EFiltroRelatorioProdutosEcommerce(object codigo) : base(codigo) { }

        #region Construtores para cada filtro.

        /// <summary>
        /// Produtos que estão no site
        /// </summary>
        public static EFiltroRelatorioProdutosEcommerce ProdutosNoSite
        {
            // The codes are long literals (1L, 2L), unlike the int codes in several sibling
            // enumerators.
            get { return new EFiltroRelatorioProdutosEcommerce(1L, "Produtos que estão no site."); }
        }

        /// <summary>
        /// Produtos no site que não estão associados a categorias.
        /// </summary>
        public static EFiltroRelatorioProdutosEcommerce ProdutosSemCategoria
        {
            get { return new EFiltroRelatorioProdutosEcommerce(2L, "Produtos não associados a categorias."); }
        }

        #endregion
    }
}
