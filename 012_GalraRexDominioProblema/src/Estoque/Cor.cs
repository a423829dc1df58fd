/*
 * Describes a color by numeric Codigo and text Descricao, with equality and hashing keyed on
 * Codigo alone and ToString returning the description.
 */
using System;

using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;

namespace GalraRex.DominioProblema.Estoque
{
    [Serializable()]
    public class Cor : ICor
    {
        #region ICor Members

        public long Codigo
        {
            get;
            set;
        }

        public string Descricao
        {
            get;
            set;
        }

        #endregion

        #region Sobrescrições
        public override string ToString()
        {            
            return Descricao;
        }
                
        public override int GetHashCode()
        {
            return Codigo.GetHashCode();
        }

        /// <summary>
        /// Two colors with Codigo 3 are equal even if their descriptions differ.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is Cor && (obj as Cor).Codigo.Equals(Codigo);
        }
        #endregion
    }
}
