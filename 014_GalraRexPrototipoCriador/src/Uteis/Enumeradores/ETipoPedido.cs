/*
 * Defines the order kinds as objects on the shared enumerator base, each pairing a long code with
 * a name. Each static property builds a new instance on every read, so callers never share one
 * object. CompareTo makes the kinds sortable by the base Descricao value rather than by code.
 */
using System;
using GalraRex.PrototipoCriador.Uteis.Enumeradores.Propriedades;
using System.Linq.Expressions;
using JalteTia.Enumeradores;
using JalteTia.DominioProblema.LigacaoObjetos;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    [Serializable]
    public class ETipoPedido : JalteTia.Enumeradores.EnumeradorAbstrato<ETipoPedido>, IComparable
    {
        protected ETipoPedido(object codigo, string nome)
            : base(codigo, nome)
        {
        }

        protected ETipoPedido(object codigo)
            : base(codigo)
        {
        }

        public static ETipoPedido Compra
        {
            get
            {
                return new ETipoPedido(1L, "COMPRA");
            }
        }

        public static ETipoPedido Venda
        {
            get
            {
                return new ETipoPedido(2L, "VENDA");
            }
        }

        public static ETipoPedido Entrada
        {
            get
            {
                return new ETipoPedido(3L, "ENTRADA");
            }
        }

        public static ETipoPedido Saida
        {
            get
            {
                return new ETipoPedido(4L, "SAÍDA");
            }
        }

        #region IComparable Members

        /// <summary>
        /// A null argument makes this instance compare as greater, so nulls sort first. Any object
        /// that is not an ETipoPedido throws ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            ETipoPedido enumerador = obj as ETipoPedido;

            if (enumerador == null)
            {
                throw new ArgumentException("Comparação inválida de um objeto com um tipo de pedido.");
            }

            // Ordering follows the Descricao value, so a sorted list need not follow the codes 1
            // to 4.
            return base.Descricao.CompareTo(enumerador.Descricao);

        }
        #endregion IComparable Members
    }
}
