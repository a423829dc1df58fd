using System.Collections.Generic;
using System.Linq;
using JalteTia.Persistencia.Interfaces;

namespace JalteTia.Persistencia.Schema
{
    /// <summary>
    /// Contém todas as informações de uma tabela.
    /// No modelo relacional, a tabela é o repositório de entidades (tuplas).
    /// De onde se retira as colunas de uma tabela e suas constraints? Resposta: rapidamente, NPGSQLMetaDatabase.
    /// </summary>
    public abstract class BaseMetaTable : IEntidade
    {
        protected string _nome;
        protected IList<IColuna> _columns;
        protected IList<IConstraint> _constraints;
        private bool _mestre;

        public abstract string TableName { get; }
        public abstract string Nome { get; set; }
        public abstract IList<IColuna> Colunas { get; set; }

        public string FullName
        {
            get
            {
                return TableName;
            }
        }

        /// <summary> Obtém As colunas de uma tabela, sendo elas: chave primária, chave estrangeira, tipada, tamanho, não nula.
        ///           Caso não exista colunas, uma nova instância é criada.
        /// </summary>
        public IList<IColuna> Columns
        {
            get
            {
                if (_columns == null)
                {
                    _columns = new List<IColuna>();
                }
                return _columns;
            }
        }

        /// <summary>Método resposável proativar busca uma coluna em uma lista de coluna por nome.
        /// </summary>
        public IColuna ObtenhaColuna(string nome)
        {
            // Reads the field directly, so it throws until Columns has been read or set; names are
            // matched exactly.
            return _columns.FirstOrDefault(c => c.Nome.Equals(nome));
        }

        /// <summary>
        /// Obtém uma lista de constraints existentes na tabela. Pode ser do tipo Check, Unique(Colunas com nomes diferentes) Foreign, etc.
        /// </summary>
        public IList<IConstraint> Constraints
        {
            get
            {
                // Created on first access; set may put null back, which the next get replaces with
                // an empty list.
                if (_constraints == null)
                {
                    _constraints = new List<IConstraint>();
                }
                return _constraints;
            }
            set
            {
                _constraints = value;
            }
        }

        /// <summary>Indica se a tabela será de manutenção.
        /// </summary>
        public bool Mestre
        {
            get
            {
                return _mestre;
            }
            set
            {
                _mestre = value;
            }
        }

        /// <summary>
        /// Sobreescreve o método ToString() para mostrar o nome da constraint.
        /// </summary>
        public override string ToString()
        {
            return Nome;
        }

        //Não precisei implementar IEquatable<IConstraint> pois <c>GetHashCode</c> e <c>Equals</c> estão implementados.
        public static bool operator !=(object obj1, BaseMetaTable obj2)
        {
            // Throws when the left table's Nome is null.
            if (ReferenceEquals(obj2, null))
                return !ReferenceEquals(obj1, null);
            return obj1 is BaseMetaTable ? !((obj1 as BaseMetaTable).Nome.Equals(obj2.Nome)) : true;
        }

        public static bool operator ==(object obj1, BaseMetaTable obj2)
        {
            return !(obj1 != obj2);
        }
        public override bool Equals(object obj)
        {
            return obj == this;
        }

    }
}
