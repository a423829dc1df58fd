/*
 * Serializable laboratory record whose name comes from an attached IPessoa, with a separate
 * IPessoa as Responsavel and a RamoAtividade string. Identity is Codigo: Equals accepts any
 * ILaboratorio with the same Codigo, GetHashCode hashes Codigo, and the == and != operators defer
 * to Equals. OrdemServico.Clone casts its Laboratorio to ICloneable, which this class provides.
 */
using System; 
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.DominioProblema
{
    [Serializable()]
    public class Laboratorio : ILaboratorio, ICloneable
    {
        public Laboratorio()
        {
        }

        #region Atributos

        long _codigo;
        IPessoa _pessoa;
        string _ramoAtividade;
        IPessoa _responsavel;

        #endregion

        #region Propriedades

        public long Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        public IPessoa Pessoa
        {
            get { return _pessoa; }
            set { _pessoa = value; }
        }

        public string RamoAtividade
        {
            get { return _ramoAtividade; }
            set { _ramoAtividade = value; }
        }

        public IPessoa Responsavel
        {
            get { return _responsavel; }
            set { _responsavel = value; }
        }
        #endregion

        #region Métodos Sobrescritos

        /// <summary>
        /// Reads Pessoa.Nome, so Pessoa must be set first; the constructor does not assign it.
        /// </summary>
        public override string ToString()
        {
            return this.Pessoa.Nome;
        }

        public override int GetHashCode()
        {
            return this.Codigo.GetHashCode();
        }

        public static bool operator == (Laboratorio laboratorio, object obj)
        {
            if (object.ReferenceEquals(laboratorio, null))
                return object.ReferenceEquals(obj, null);
            return laboratorio.Equals(obj);
        }

        public static bool operator != (Laboratorio laboratorio, object obj)
        {
            return !(laboratorio == obj);
        }

        public override bool Equals(object obj)
        {
            bool retorno = false;

            if (obj is ILaboratorio)
            {
                retorno = (obj as ILaboratorio).Codigo.Equals(this.Codigo);
            }

            return retorno;
        }

        #endregion

        /// <summary>
        /// Uses the same source as ToString and throws NullReferenceException while _pessoa is
        /// null.
        /// </summary>
        public string Nome
        {
            get { return this._pessoa.Nome; }
        }

        /// <summary>
        /// Shallow copy: the clone shares the Pessoa and Responsavel objects with the original and
        /// keeps the same Codigo, so it compares equal to it.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
