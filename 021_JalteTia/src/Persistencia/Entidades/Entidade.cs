/*
 * Describes a named entity with lists of columns and constraints and a Mestre flag. Equality and
 * hashing go by Nome alone, and ObtenhaColuna finds a column by exact name. Serialization stores
 * only Nome and Colunas through ObjetoSerializacao.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using JalteTia.Serializacao;
using JalteTia.Persistencia.Interfaces;

namespace JalteTia.Persistencia.Entidades
{
    [Serializable()]
    public class Entidade : IEntidade, ISerializavel
    {
        private String _nome;
        private IList<IColuna> _colunas;
        private IList<IConstraint> _constraints;
        private bool _mestre;

        public Entidade() {
        }

        public String Nome {
            get { return _nome; }
            set { _nome = value; }
        }

        public IList<IColuna> Colunas {
            get { return _colunas; }
            set { _colunas = value; }

        }

        public IList<IConstraint> Constraints {
            get { return _constraints; }
            set { _constraints = value; }
        }

        public bool Mestre {
            get {return _mestre;}
            set {_mestre = value;}
        }
        public override String ToString() { return Nome; }

        /// <summary>
        /// Returns the first column whose Nome matches by case-sensitive ordinal comparison, or
        /// null when none does. Colunas must be set first.
        /// </summary>
        public IColuna ObtenhaColuna(String nome) { return _colunas.FirstOrDefault(c => c.Nome == nome); }

        public override bool Equals(object obj)
        {
            if (!(obj is IEntidade)) return false;
            // Compares against any IEntidade; the other object's Nome must be non-null or the call
            // throws.
            return (obj as IEntidade).Nome.Equals(Nome);
        }

        public override int GetHashCode()
        {
            return Nome.GetHashCode();
        }

        #region ISerialiable Members

        public void Serialize(ObjetoSerializacao Dicionario)
        {
            Dicionario.Add("Nome", _nome);
            // The cast requires Colunas to be a List<IColuna> or null; any other IList
            // implementation throws. After a round trip, Constraints is null and Mestre is false,
            // since neither is written.
            Dicionario.Add("Colunas", (List<IColuna> )_colunas);
        }

        #endregion
        #region Deserialization Constructor
        /// <summary>
        /// Deserialization Construtor, necessário por ISerializavel
        /// </summary>
        /// <param name="Dicionario">Objeto que contém os dados serializados</param>
        protected Entidade(ObjetoSerializacao Dicionario)
        {
           _nome = Dicionario.Get<String>("Nome");
           _colunas = Dicionario.Get<IList<IColuna>>("Colunas");
        }

        #endregion
    }
}
