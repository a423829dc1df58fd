/*
 * Represents a reason for not making a sale, a code plus a description, whose identity is the code
 * alone.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using System;

namespace GalraRex.DominioProblema.Movimentacao
{
    [Serializable]
    public class MotivoNaoVenda : IMotivoNaoVenda
    {
        #region ATRIBUTOS

        private Int64 _codigo;
        private String _descricao; 

        #endregion

        #region PROPRIEDADES

        public Int64 Codigo
        {
            get
            {
                return _codigo;
            }
            set
            {
                _codigo = value;
            }
        }

        public String Descricao
        {
            get
            {
                return _descricao;
            }
            set
            {
                _descricao = value;
            }
        }
        #endregion

        #region MÉTODOS
        
        /// <summary>
        /// Equal only to another MotivoNaoVenda, or a subclass, with the same code. The description
        /// is ignored, so code 3 with two different descriptions compares equal. Null and other
        /// types give false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if(!(obj is MotivoNaoVenda))
                return false;

            MotivoNaoVenda mv = obj as MotivoNaoVenda;

            if(!mv.Codigo.Equals(this._codigo))
                return false;

            return true;
            
        }

        /// <summary>
        /// Hashes the code, which matches Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return _codigo.GetHashCode();
        }

        /// <summary>
        /// Yields text such as "3 - description". A null description leaves "3 - ".
        /// </summary>
        public override string ToString()
        {
            return _codigo.ToString() + " - " + _descricao;
        }

        #endregion

    }
}
