/*
 * Groups grades under one brand for the seller stock report, with NomeMarca read from the Marca
 * object and totals summed from the grades on each read. A new instance starts with a manufacturer
 * from CriadorFabricante.Crie() and an empty grade list, so its totals read 0 until grades are
 * added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque.Relatorios;
using GalraRex.PrototipoCriador.Criadores.Metadados.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;

namespace GalraRex.DominioProblema.Estoque.Relatorios
{
    public class MarcaRelatorioEstoquePorVendedor : IMarcaRelatorioEstoquePorVendedor
    {
        #region IMarcaRelatorioEstoquePorVendedor Membros

        public IFabricante Marca
        {
            get;
            set;
        }

        public string NomeMarca
        {
            get
            {
                return Marca.Nome;
            }
        }

        public string FoneMarca
        {
            get;
            private set;
        }

        public List<IGradeRelatorioEstoquePorVendedor> Grades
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

        #region Construtores 

        public MarcaRelatorioEstoquePorVendedor()
        {
            Marca = CriadorFabricante.Crie();
            Grades = new List<IGradeRelatorioEstoquePorVendedor>();
        }
        #endregion

        #region Métodos Publicos
        /// <summary>
        /// Replaces the Marca object, which changes NomeMarca since that property reads through it.
        /// </summary>
        public void ObtemMarca(IFabricante marca)
        {
            Marca = marca;
        }
        #endregion

        #region Métodos Privados
        private decimal ObtemTotalPares()
        {
            // Each grade computes its own totals from its references, so this rolls references up
            // to brand level.
            return Grades.Sum(grade => grade.TotalPares);
        }

        private decimal ObtemTotal()
        {
            return Grades.Sum(grade => grade.Total);
        }
        #endregion

        #region Sobrecarga de operadores
        public static bool operator ==(MarcaRelatorioEstoquePorVendedor obj1, object obj2)
        {
            // When obj2 is not this type (null included), the result is true only when both sides
            // are null.
            if (!(obj2 is MarcaRelatorioEstoquePorVendedor))
            {
                return ReferenceEquals(obj1, null) && ReferenceEquals(obj2, null);
            }

            MarcaRelatorioEstoquePorVendedor marca = (MarcaRelatorioEstoquePorVendedor)obj2;
            // The class does not override Equals, so this is reference equality: two separate
            // instances for the same brand compare unequal.
            if (marca.Equals(obj1))
            {
                return true;
            }

            return false;
        }

        public static bool operator !=(MarcaRelatorioEstoquePorVendedor obj1, object obj2)
        {
            return !(obj1 == obj2);
        }
        #endregion
    }
}
