using System; 
using System.Collections.Generic;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.DominioProblema
{
    /// <summary>
    /// Links one attribute to one patient; identity is the pair (Atributo, Paciente), not a code.
    /// </summary>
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
        /// Throws when Atributo has not been set.
        /// </summary>
        public override string ToString()
        {
            return this.Atributo.Descricao;
        }

        public override int GetHashCode()
        {
            // Sums the two hashes, so a missing side contributes zero; matches Equals, which also
            // uses both members.
            int retorno = (_atributo != null ? _atributo.GetHashCode() : 0);
            retorno += (_paciente != null ? _paciente.GetHashCode() : 0);

            return retorno;
        }

        public static bool operator == (AtributoPaciente att, object obj)
        {
            return att.Equals(obj);
        }

        public static bool operator != (AtributoPaciente att, object obj)
        {
            return !(att == obj);
        }

        public override bool Equals(object obj)
        {
            bool retorno = false;

            // Both Atributo and Paciente must be set on both objects, otherwise the comparison
            // throws.
            if (obj is IAtributoPaciente)
            {
                IAtributoPaciente outraAtributo = (obj as IAtributoPaciente);
                retorno = outraAtributo.Atributo.Equals(this.Atributo) && 
                          outraAtributo.Paciente.Equals(this.Paciente);
            }

            return retorno;
        }

        #endregion
    }
}
