/*
 * Serializable attribute category holding a Codigo, a Descricao and the list of IAtributo items it
 * groups. Its identity is Codigo alone: Equals, GetHashCode and both operators compare only that
 * value, and ToString returns Descricao.
 */
using System; 
using System.Collections.Generic;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.DominioProblema
{
    [Serializable()]
    public class CategoriaAtributos : ICategoriaAtributos
    {
        public CategoriaAtributos()
        {
        }

        #region Atributos

        long _codigo;
        string _descricao;
        /// <summary>
        /// Starts as an empty list so a new category can take items at once. The setter replaces
        /// the whole list and also accepts null.
        /// </summary>
        IList<IAtributo> _atributos = new List<IAtributo>();

        #endregion

        #region Propriedades

        public long Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        public string Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        public IList<IAtributo> Atributos
        {
            get { return _atributos; }
            set { _atributos = value; }
        }

        #endregion

        #region Métodos Sobrescritos

        public override string ToString()
        {
            return this.Descricao;
        }

        public override int GetHashCode()
        {
            return this.Codigo.GetHashCode();
        }

        public static bool operator ==(CategoriaAtributos catatt, object obj)
        {
            if (object.ReferenceEquals(catatt, null))
                return object.ReferenceEquals(obj, null);
            return catatt.Equals(obj);
        }

        public static bool operator !=(CategoriaAtributos catatt, object obj)
        {
            return !(catatt == obj);
        }

        /// <summary>
        /// True for any ICategoriaAtributos with the same Codigo, whatever its Descricao or list
        /// contents. False for null or for other types.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool retorno = false;

            if (obj is ICategoriaAtributos)
            {
                retorno = (obj as ICategoriaAtributos).Codigo.Equals(this.Codigo);
            }

            return retorno;
        }

        #endregion
    }
}
