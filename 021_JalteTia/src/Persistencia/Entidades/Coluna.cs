/*
 * Describes a database column: its name, .NET type, required flag, size, default value and the
 * constraint tied to it. Equality goes by name through the == and != operators, and Equals reuses
 * them. IsPrimaryKey and IsForeignKey are views over the single ConstraintAssociada value, so a
 * column holds at most one of the two marks at a time. Serialize and the protected constructor
 * carry the name, required flag, type and default value under matching keys.
 */
using JalteTia.Persistencia.Interfaces;
using JalteTia.Serializacao;
using System;
using JalteTia.Enumeradores.Persistencia;

namespace JalteTia.Persistencia.Entidades
{
    [Serializable]
    public class Coluna : IColuna, ISerializavel
    {
        private string _nome;
        private Type _tipo;
        private bool _obrigatorio;
        private string _valorDefault;
        private int _tamanho;
        /// <summary>
        /// One enum field backs both key flags; setting either flag to true overwrites whatever
        /// constraint was held before.
        /// </summary>
        private EnumeradorTipoConstraint _constraintAssociada;

        public Coluna()
        {
        }

        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }

        public Type Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        public bool Obrigatorio
        {
            get { return _obrigatorio; }
            set { _obrigatorio = value; }
        }

        public int Tamanho
        {
            get { return _tamanho; }
            set { _tamanho = value; }
        }

        public string ValorDefault
        {
            get { return _valorDefault; }
            set { _valorDefault = value; }
        }
        public override string ToString()
        {
            return Nome;
        }

        /// <summary>
        /// Equality is by column name only; with a non-Coluna left side the result is always "not
        /// equal", and a null name throws.
        /// </summary>
        public static bool operator !=(object obj1, Coluna obj2)
        {
            // ReferenceEquals is used because == on a Coluna would call this operator again. With
            // obj2 null, the result is "not equal" unless obj1 is null as well.
            if (ReferenceEquals(obj2, null))
                return !ReferenceEquals(obj1, null);
            // Example: two Coluna objects both named "id" compare equal even if their Tipo
            // differs, while a string "id" on the left compares not equal.
            return (obj1 is Coluna) ? !(obj1 as Coluna)._nome.Equals(obj2._nome) : true;
        }

        public static bool operator ==(object obj1, Coluna obj2)
        {
            // Defined as the negation of !=, so the two operators agree on every input.
            return !(obj1 != obj2);
        }
        public override bool Equals(object obj)
        {
            // obj == this binds to the custom operator with obj on the left. Equals(x) is
            // therefore true for any Coluna with the same name, and false for null or a
            // non-Coluna.
            return (obj == this);
        }

        #region ISerializavel Members

        public void Serialize(ObjetoSerializacao Dicionario)
        {
            // Four entries are written here, and the protected constructor reads the same four
            // keys, so the two must change together.
            Dicionario.Add("Nome", _nome);
            Dicionario.Add("Obrigatorio", _obrigatorio);
            Dicionario.Add("Tipo", _tipo);
            Dicionario.Add("ValorDefault", _valorDefault);
        }

        protected Coluna(ObjetoSerializacao Dicionario)
        {
            _nome = Dicionario.Get<string>("Nome");
            _obrigatorio = Dicionario.Get<bool>("Obrigatorio");
            _tipo = Dicionario.Get<Type>("Tipo");
            _valorDefault = Dicionario.Get<string>("ValorDefault");
        }

        #endregion

        public bool IsPrimaryKey
        {
            get { return ConstraintAssociada == EnumeradorTipoConstraint.PrimaryKey; }
            // Assigning true marks the column as primary key; false clears that mark.
            set
            {
                if (value)
                    ConstraintAssociada = EnumeradorTipoConstraint.PrimaryKey;
                else if (ConstraintAssociada == EnumeradorTipoConstraint.PrimaryKey)
                    ConstraintAssociada = EnumeradorTipoConstraint.Nenhuma;
            }
        }

        public bool IsForeignKey
        {
            get { return ConstraintAssociada == EnumeradorTipoConstraint.ForeingKey; }
            // Assigning true marks the column as foreign key; false clears only a foreign key mark.
            set
            {
                if (value)
                    ConstraintAssociada = EnumeradorTipoConstraint.ForeingKey;
                else if (ConstraintAssociada == EnumeradorTipoConstraint.ForeingKey)
                    ConstraintAssociada = EnumeradorTipoConstraint.Nenhuma;
            }
        }

        public EnumeradorTipoConstraint ConstraintAssociada
        {
            get { return _constraintAssociada; }
            set { _constraintAssociada = value; }
        }
    }
}
