/*
 * Abstract base for a column's metadata: name, type, size, required flag, default value and one
 * associated constraint kind. IsPrimaryKey and IsForeignKey are views over the single
 * ConstraintAssociada value, so setting either one changes the other. Equality, both the
 * overloaded operators and Equals, compares only Nome, and ToString also returns Nome.
 */
using System;
using System.Data;
using JalteTia.Enumeradores.Persistencia;
using JalteTia.Persistencia.Interfaces;

namespace JalteTia.Persistencia.Schema
{
    public abstract class BaseMetaColumn : IColuna
    {
        private bool _obrigatorio;
        private string _valorDefault;

        protected Type _tipo;
        protected DbType _dbType;

        protected string _nome;
        protected IEntidade _tabela;
        private int _tamanho;

        /// <summary>
        /// Holds a single constraint kind, so a column is either primary key, foreign key or
        /// neither, never both.
        /// </summary>
        private EnumeradorTipoConstraint _constraintAssociada;

        public abstract string ColumnName { get; }
        public abstract string TableName { get; }
        public abstract string Nome { get; set; }
        public abstract Type Tipo { get; set; }

        /// <summary>
        /// Joins table and column names, e.g. TableName "clientes" and ColumnName "id" give
        /// "clientes.id".
        /// </summary>
        public string FullName
        {
            get { return string.Format("{0}.{1}", TableName, ColumnName); }
        }

        public bool IsPrimaryKey
        {
            // True only while ConstraintAssociada is exactly PrimaryKey; marking the column as
            // foreign key afterwards makes this false.
            get { return ConstraintAssociada == EnumeradorTipoConstraint.PrimaryKey; }
            // Assigning true marks the column as primary key; false clears that mark.
            set
            {
                // Clearing the flag resets the constraint only if it is a primary key, so a
                // foreign key mark survives IsPrimaryKey = false.
                if (value)
                    ConstraintAssociada = EnumeradorTipoConstraint.PrimaryKey;
                else if (ConstraintAssociada == EnumeradorTipoConstraint.PrimaryKey)
                    ConstraintAssociada = EnumeradorTipoConstraint.Nenhuma;
            }
        }

        public bool IsForeignKey
        {
            // True only while ConstraintAssociada is exactly ForeingKey.
            get { return ConstraintAssociada == EnumeradorTipoConstraint.ForeingKey; }
            // Assigning true marks the column as foreign key, replacing a primary key mark; false
            // clears only a foreign key mark.
            set
            {
                if (value)
                    ConstraintAssociada = EnumeradorTipoConstraint.ForeingKey;
                else if (ConstraintAssociada == EnumeradorTipoConstraint.ForeingKey)
                    ConstraintAssociada = EnumeradorTipoConstraint.Nenhuma;
            }
        }

        public bool Obrigatorio
        {
            get
            {
                return _obrigatorio;
            }
            set
            {
                _obrigatorio = value;
            }
        }

        public int Tamanho
        {
            get
            {
                return _tamanho;
            }
            set
            {
                _tamanho = value;
            }
        }

        public string ValorDefault
        {
            get
            {
                return _valorDefault;
            }
            set
            {
                _valorDefault = value;
            }
        }
        /// <summary>
        /// Backing value for both key flags; writing it directly bypasses their rules and can set
        /// any constraint kind.
        /// </summary>
        public EnumeradorTipoConstraint ConstraintAssociada
        {
            get
            {
                return _constraintAssociada;
            }
            set
            {
                _constraintAssociada = value;
            }
        }

        public override string ToString()
        {
            return Nome;
        }

        //Não precisei implementar IEquatable<IConstraint> pois <c>GetHashCode</c> e <c>Equals</c> estão implementados.
        #region Equals & Comp


        public static bool operator !=(object obj1, BaseMetaColumn obj2)
        {
            // Throws when the left column's Nome is null; anything that is not a
            // BaseMetaColumn is unequal.
            if (ReferenceEquals(obj2, null))
                return !ReferenceEquals(obj1, null);
            return obj1 is BaseMetaColumn ? !((obj1 as BaseMetaColumn).Nome.Equals(obj2.Nome)) : true;
        }

        /// <summary>
        /// Defined as the negation of !=, so two columns named "id" in different tables are equal.
        /// </summary>
        public static bool operator ==(object obj1, BaseMetaColumn obj2)
        {
            return !(obj1 != obj2);
        }
        /// <summary>
        /// With this typed as BaseMetaColumn the overloaded operator is chosen, so Equals compares
        /// by Nome too.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj == this;
        }
        #endregion
    }
}
