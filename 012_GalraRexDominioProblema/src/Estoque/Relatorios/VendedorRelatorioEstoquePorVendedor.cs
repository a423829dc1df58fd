/*
 * Groups brands under one seller for the seller stock report, reading the seller's name through
 * Vendedor and summing the brands' totals on each read. The class is internal because it has no
 * access modifier.
 */
using System.Collections.Generic;
using System.Linq;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.DominioProblema.Estoque.Relatorios
{
    class VendedorRelatorioEstoquePorVendedor : IVendedorRelatorioEstoquePorVendedor
    {
        #region IVendedorRelatorioEstoquePorVendedor Membros

        public IFuncionario Vendedor
        {
            get;
            set;
        }

        public List<IMarcaRelatorioEstoquePorVendedor> Marcas
        {
            get;
            set;
        }

        public decimal TotalPares
        {
            get
            {
                return ObtemTotalPares();
            }
        }

        public decimal Total
        {
            get
            {
                return ObtemTotal();
            }
        }

        public string NomeVendedor
        {
            get
            {
                return Vendedor.Nome;
            }
        }
        #endregion

        #region Construtores
        /// <summary>
        /// Leaves Vendedor and Marcas null; both must be assigned before NomeVendedor or the totals
        /// are read.
        /// </summary>
        public VendedorRelatorioEstoquePorVendedor()
        {

        }

        /// <summary>
        /// Sets only the seller; Marcas still starts null.
        /// </summary>
        public VendedorRelatorioEstoquePorVendedor(IFuncionario vendedor)
        {
            Vendedor = vendedor;
        }
        #endregion

        #region Métodos Privados
        private decimal ObtemTotalPares()
        {
            // Brand totals are themselves sums over grades, so this completes the roll-up from
            // references to seller.
            return Marcas.Sum(marca => marca.TotalPares);
        }

        private decimal ObtemTotal()
        {
            return Marcas.Sum(marca => marca.Total);
        }
        #endregion
    }
}
