/*
 * Groups report references under one grade for the seller stock report, computing its totals on
 * each read instead of storing them.
 */
using System.Collections.Generic;
using System.Linq;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Relatorios;

namespace GalraRex.DominioProblema.Estoque.Relatorios
{
    public class GradeRelatorioEstoquePorVendedor : IGradeRelatorioEstoquePorVendedor
    {
        #region IGradeRelatorioEstoquePorVendedor Membros

        public IGrade Grade
        {
            get;
            set;
        }

        public string NomeGrade
        {
            get
            {
                // Reads through Grade, so Grade must be set before the name is read.
                return Grade.Descricao;
            }
        }

        public List<IItemReferenciaRelatorio> Referencias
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

        #endregion
        #region Métodos Privados
        private decimal ObtemTotalPares()
        {
            // Sums over the Referencias list; an empty list gives 0, and the list must be assigned
            // first.
            return Referencias.Sum(item => item.Pares);
        }

        private decimal ObtemTotal()
        {
            // Each reference adds ObtemQuantidade() times ValorUnitario; references of 3 at 10 and
            // 2 at 5 give 40.
            return Referencias.Sum(item => item.ObtemQuantidade() * item.ValorUnitario);
        }
        #endregion
    }
}
