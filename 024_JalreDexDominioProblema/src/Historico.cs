/*
 * Serializable history entry for an IOrdemServico, holding an optional occurrence date, a
 * Descricao and a Codigo. Its identity is Codigo only, through Equals, GetHashCode and the == and
 * != operators, and ToString returns Descricao. OrdemServico.Clone casts each of its history items
 * to ICloneable, which this class provides.
 */
using System; 
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.DominioProblema
{
    [Serializable()]
    public class Historico : IHistorico, ICloneable
    {
        public Historico()
        {
        }

        #region Atributos

        /// <summary>
        /// Nullable, so an entry can exist without a known occurrence date.
        /// </summary>
        DateTime? _dataOcorrencia;
        string _descricao;
        long _codigo;
        IOrdemServico _ordemServico;

        #endregion

        #region Propriedades

        public DateTime? DataOcorrencia
        {
            get { return _dataOcorrencia; }
            set { _dataOcorrencia = value; }
        }

        public string Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        public long Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        public IOrdemServico OrdemServico
        {
            get { return _ordemServico; }
            set { _ordemServico = value; }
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

        public static bool operator == (Historico historico, object obj)
        {
            return ReferenceEquals(historico, null) ? ReferenceEquals(obj, null) : historico.Equals(obj);
        }

        public static bool operator != (Historico historico, object obj)
        {
            return !(historico == obj);
        }

        public override bool Equals(object obj)
        {
            bool retorno = false;

            if (obj is IHistorico)
            {
                retorno = (obj as IHistorico).Codigo.Equals(this.Codigo);
            }

            return retorno;
        }

        /// <summary>
        /// MemberwiseClone copies the field values, so the clone keeps the same OrdemServico
        /// reference as the original rather than a copy. Codigo is copied too, so the clone equals
        /// the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }
}
