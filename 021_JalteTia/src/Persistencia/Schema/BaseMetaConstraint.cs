using JalteTia.Persistencia.Interfaces;

namespace JalteTia.Persistencia.Schema
{
    /// <summary>
    /// Classe base para MetaData de Constraints
    /// </summary>
    public abstract class BaseMetaConstraint : IConstraint
    {
        /// <summary>
        /// Constraint metadata; equality is by Nome only.
        /// </summary>
        protected string _nome;
        protected IEntidade _tabela;
        protected IColuna _coluna;
        protected IEntidade _tabelaReferencia;
        protected IColuna _colunaReferencia;
        protected ConstraintType _tipoConstraint;

        public abstract string ConstraintName { get; }
        public abstract string TableName { get; }
        public abstract string ColumnName { get; }
        public abstract string ReferenceTable { get; }
        public abstract string ReferenceColumn { get; }
        public abstract string Nome { get; set; }
        public abstract IEntidade Tabela { get; set; }
        public abstract IColuna Coluna { get; set; }
        public abstract IEntidade TabelaReferencia { get; set; }
        public abstract IColuna ColunaReferencia { get; set; }
        public abstract ConstraintType TipoConstraint { get; set; }

       
        /// <summary>
        /// Este método retorna constraintName.tableName.columnName.referenceTable.referenceColumn
        /// </summary>
        public string FullName
        {
            get
            {
                // A null part is written as empty text, e.g. pk_x.t.id.. for a key with no
                // reference.
                return string.Format("{0}.{1}.{2}.{3}.{4}",
                        ConstraintName,
                        TableName,
                        ColumnName,
                        ReferenceTable,
                        ReferenceColumn);
            }
        }

        /// <summary>
        /// Sobreescreve este método para mostrar o nome da constraint no método ToString() de objetos que criarem uma instancia de BaseMetaConstraint, desde que uma MetaClass não sobreescreva os métodos ToString().
        /// </summary>
        public override string ToString()
        {
            return Nome;
        }

        //Não precisei implementar IEquatable<IConstraint> pois <c>GetHashCode</c> e <c>Equals</c> estão implementados.
        #region Equals & Comp


        public static bool operator !=(object obj1, BaseMetaConstraint obj2)
        {
            // Throws when the left constraint's Nome is null.
            if (ReferenceEquals(obj2, null))
                return !ReferenceEquals(obj1, null);
            return obj1 is BaseMetaConstraint ? !((obj1 as BaseMetaConstraint).Nome.Equals(obj2.Nome)) : true;
        }

        public static bool operator ==(object obj1, BaseMetaConstraint obj2)
        {
            return !(obj1 != obj2);
        }
        public override bool Equals(object obj)
        {
            // GetHashCode is not overridden, so hashing does not follow this equality.
            return obj == this;
        }
        #endregion
    }
}
