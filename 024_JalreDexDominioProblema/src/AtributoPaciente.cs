/*
 * Serializable link between one IAtributo and one IPaciente, carrying the IValorAtributo list
 * recorded for that pair. The pair is the identity: Equals compares both members, GetHashCode
 * combines their hashes, and == and != go through Equals. Valores stays null until a caller
 * assigns it.
 */
using System; 
using System.Collections.Generic;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.DominioProblema
{
    [Serializable()]
    public class AtributoPaciente : IAtributoPaciente
    {
        public AtributoPaciente()
        {
        }

        #region Atributos

        IAtributo _atributo;
        IPaciente _paciente;
        IList<IValorAtributo> _valores;

        #endregion

        #region Propriedades

        public IAtributo Atributo
        {
            get { return _atributo; }
            set { _atributo = value; }
        }

        public IPaciente Paciente
        {
            get { return _paciente; }
            set { _paciente = value; }
        }

        public IList<IValorAtributo> Valores
        {
            get { return _valores; }
            set { _valores = value; }
        }

        #endregion

        #region Métodos Sobrescritos

        /// <summary>
        /// Atributo must be set; if it is null, this throws NullReferenceException.
        /// </summary>
        public override string ToString()
        {
            return this.Atributo.Descricao;
        }

        /// <summary>
        /// Adds the two member hashes, using 0 for a member that is not set, so objects that are
        /// equal under Equals get equal hashes. Example with the Atributo and Paciente classes,
        /// which hash by Codigo: Atributo 3 and Paciente 5 give 3 + 5 = 8.
        /// </summary>
        public override int GetHashCode()
        {
            int retorno = (_atributo != null ? _atributo.GetHashCode() : 0);
            retorno += (_paciente != null ? _paciente.GetHashCode() : 0);

            return retorno;
        }

        /// <summary>
        /// Casting att to object makes this a reference check, so the operator does not call
        /// itself.
        /// </summary>
        public static bool operator == (AtributoPaciente att, object obj)
        {
            if ((object)att == null)
                return obj == null;
            return att.Equals(obj);
        }

        public static bool operator != (AtributoPaciente att, object obj)
        {
            return !(att == obj);
        }

        public override bool Equals(object obj)
        {
            bool retorno = false;

            // Atributo and Paciente are compared pairwise; a member that is not set only equals
            // another member that is not set.
            if (obj is IAtributoPaciente)
            {
                IAtributoPaciente outraAtributo = (obj as IAtributoPaciente);
                retorno = object.Equals(outraAtributo.Atributo, this.Atributo) && 
                          object.Equals(outraAtributo.Paciente, this.Paciente);
            }

            return retorno;
        }

        #endregion
    }
}
