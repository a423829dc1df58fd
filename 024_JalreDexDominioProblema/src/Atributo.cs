/*
 * Serializable attribute definition with a Codigo, a Descricao, an ETipoAtributo and the
 * ICategoriaAtributos it belongs to. Its identity is Codigo alone: Equals, GetHashCode and the ==
 * and != operators all come down to comparing Codigo. ToString returns Descricao for display.
 */
using System; 
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.DominioProblema
{
    [Serializable()]
    public class Atributo : IAtributo
    {
        public Atributo()
        {
        }

        #region Atributos

        long _codigo;
        string _descricao;
        ETipoAtributo _tipoAtributo;
        ICategoriaAtributos _categoria;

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

        public ETipoAtributo TipoAtributo
        {
            get { return _tipoAtributo; }
            set { _tipoAtributo = value; }
        }

        public ICategoriaAtributos Categoria
        {
            get { return _categoria; }
            set { _categoria = value; }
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

        /// <summary>
        /// A null left operand is equal only to a null right operand.
        /// </summary>
        public static bool operator == (Atributo atributo, object obj)
        {
            if (object.ReferenceEquals(atributo, null))
                return object.ReferenceEquals(obj, null);
            return atributo.Equals(obj);
        }

        /// <summary>
        /// Negates ==, so null != null is false, and a null left operand differs from any non-null
        /// obj.
        /// </summary>
        public static bool operator != (Atributo atributo, object obj)
        {
            return !(atributo == obj);
        }

        /// <summary>
        /// Accepts any IAtributo implementation, not only Atributo, and ignores Descricao, type and
        /// category. A null or non-IAtributo obj gives false. Two instances that were never given a
        /// Codigo both hold 0 and so compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool retorno = false;

            if (obj is IAtributo)
            {
                retorno = (obj as IAtributo).Codigo.Equals(this.Codigo);
            }

            return retorno;
        }

        #endregion
    }
}
