using System;
using JalteTia.Enumeradores;

namespace SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores
{
    /// <summary>
    /// Order status as a fixed set of long ids from 1 to 7. The constructors are protected, so
    /// outside code cannot add new states.
    /// </summary>
    [Serializable]
    public class ESituacaoPedido : EnumeradorAbstrato<ESituacaoPedido>, IComparable
    {
        #region CONSTRUTORES

        /// <summary>
        /// Construtor que inicia o objeto definindo o código e o nome
        /// </summary>
        /// <param name="codigo">Código da situação do pedido</param>
        /// <param name="nome">Nome da situação do pedido</param>
        protected ESituacaoPedido(object codigo, string nome) : base(codigo, nome) { }

        /// <summary>
        /// Builds a value from the code alone, without a name.
        /// </summary>
        protected ESituacaoPedido(object codigo) : base(codigo) { }

        #endregion

        #region ENUMERADORES

        /// <summary>
        /// Está em aberto
        /// </summary>
        public static ESituacaoPedido EmAberto
        {
            // The ids are boxed long. Under object.Equals, a boxed int or short with the same
            // number is not equal to these, so compare using long values.
            get { return new ESituacaoPedido(1L, "EM ABERTO"); }
        }

        /// <summary>
        /// Despachado
        /// </summary>
        public static ESituacaoPedido Despachado
        {
            get { return new ESituacaoPedido(2L, "DESPACHADO"); }
        }

        /// <summary>
        /// Entregue
        /// </summary>
        public static ESituacaoPedido Entregue
        {
            get { return new ESituacaoPedido(3L, "ENTREGUE"); }
        }

        /// <summary>
        /// Devolvido
        /// </summary>
        public static ESituacaoPedido Devolvido
        {
            get { return new ESituacaoPedido(4L, "DEVOLVIDO"); }
        }

        /// <summary>
        /// Cancelado
        /// </summary>
        public static ESituacaoPedido Cancelado
        {
            get { return new ESituacaoPedido(5L, "CANCELADO"); }
        }

        /// <summary>
        /// Parcialmente Faturado
        /// </summary>
        public static ESituacaoPedido ParcialmenteFaturado
        {
            get { return new ESituacaoPedido(6L, "PARCIALMENTE FATURADO"); }
        }

        /// <summary>
        /// Faturado
        /// </summary>
        public static ESituacaoPedido Faturado
        {
            get { return new ESituacaoPedido(7L, "FATURADO"); }
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Orders by description text, not by id. Sorting therefore follows the alphabet:
        /// "CANCELADO" comes before "EM ABERTO", even though their ids are 5 and 1.
        /// </summary>
        public int CompareTo(object obj)
        {
            // A null argument is treated as smaller, so nulls sort before any status.
            if (obj == null) return 1;
            var descricao = obj as ESituacaoPedido;
            // Throws when compared with anything that is not a status, instead of returning an
            // arbitrary order.
            if (descricao == null) throw new ArgumentException("Comparação inválida de um objeto com uma situação de pedido.");
            // Uses culture-sensitive string comparison of the names, as string.CompareTo does.
            return Descricao.CompareTo(descricao.Descricao);
        }

        #endregion

    }
}
