using JalteTia.Enumeradores;
using System;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    /// <summary>
    /// Classe que representa um enumerador de Situações para o Pedido.
    /// </summary>
    [Serializable]
    public class ESituacao : EnumeradorAbstrato<ESituacao>
    {
        /// <summary>
        /// Codes are strings "1" to "7". A lookup with the int 1 carries a different boxed type.
        /// Each read builds a new instance.
        /// </summary>
        protected ESituacao(object codigo, string nome) : base(codigo, nome) { }

        protected ESituacao(object codigo) : base(codigo) { }

        /// <summary>
        /// Valor de ID = '1';
        /// </summary>
        public static ESituacao EmAberto
        {
            get { return new ESituacao("1", "EM ABERTO"); }
        }

        /// <summary>
        /// Valor de ID = '2';
        /// </summary>
        public static ESituacao Despachado
        {
            get { return new ESituacao("2", "DESPACHADO"); }
        }

        /// <summary>
        /// Valor de ID = '3';
        /// </summary>
        public static ESituacao Entregue
        {
            get { return new ESituacao("3", "ENTREGUE"); }
        }

        /// <summary>
        /// Valor de ID = '4';
        /// </summary>
        public static ESituacao Devolvido
        {
            // Code order is not lifecycle order: Devolvido (4) and Cancelado (5) come before the
            // billing states 6 and 7. Do not compare codes numerically to judge progress.
            get { return new ESituacao("4", "DEVOLVIDO"); }
        }

        /// <summary>
        /// Valor de ID = '5';
        /// </summary>
        public static ESituacao Cancelado
        {
            get { return new ESituacao("5", "CANCELADO"); }
        }

        /// <summary>
        /// Valor de ID = '6';
        /// </summary>
        public static ESituacao ParcialmenteFaturado
        {
            get { return new ESituacao("6", "PARCIALMENTE FATURADO"); }
        }

        /// <summary>
        /// Valor de ID = '7';
        /// </summary>
        public static ESituacao Faturado
        {
            get { return new ESituacao("7", "FATURADO"); }
        }
    }
}
