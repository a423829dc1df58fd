/*
 * Describes a named constraint: the table it sits on, one column, a referenced table and its
 * ConstraintType. Identity goes by name only. Equals accepts any IConstraint with the same Nome,
 * and GetHashCode hashes that name, so two constraints sharing a name collapse into a single entry
 * in a hash set or dictionary.
 */
using JalteTia.Persistencia.Interfaces;
using JalteTia.Persistencia.Schema;
using JalteTia.Serializacao;

namespace JalteTia.Persistencia.Entidades
{
    public class Constraint : IConstraint
    {
        private string _nome;
        private IEntidade _tabela;
        private IColuna _coluna;
        private IEntidade _tabelaReferencia;
        private ConstraintType _tipoConstraint;

        #region IConstraint Members

        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }

        public IEntidade Tabela
        {
            get { return _tabela; }
            set { _tabela = value; }
        }

        public IEntidade TabelaReferencia
        {
            get { return _tabelaReferencia; }
            set { _tabelaReferencia = value; }
        }

        public ConstraintType TipoConstraint
        {
            get { return _tipoConstraint; }
            set { _tipoConstraint = value; }
        }

        public IColuna Coluna
        {
            get{ return _coluna;}
            set{ _coluna = value;}
        }

        #endregion

        public override string ToString()
        {
            return Nome;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is IConstraint))
                return false;

            // Example: a Constraint named "fk_x" on table A equals any other IConstraint named
            // "fk_x", whatever its table or type; a null or non-IConstraint argument gives false.
            return ((IConstraint)obj).Nome.Equals(Nome);
        }

        public override int GetHashCode()
        {
            return Nome.GetHashCode();
        }

        #region IConstraint Membros


        public IColuna ColunaReferencia
        {
            get
            {
                throw new System.NotImplementedException();
            }
            set
            {
                throw new System.NotImplementedException();
            }
        }

        #endregion
    }
}
