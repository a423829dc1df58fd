/*
 * Identifies the system screens (orders and stock balance) with long codes 1 and 2. Each getter
 * returns a new instance.
 */
using JalteTia.Enumeradores;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    [System.Serializable]
    public class ETelaSistema : EnumeradorAbstrato<ETelaSistema>
    {
        #region Construtores para cada Tela.
        protected ETelaSistema(object codigo, string nome) : base(codigo, nome) { }

        protected ETelaSistema(object codigo) : base(codigo) { }

        public static ETelaSistema TelaPedido
        {
            get { return new ETelaSistema(1L, "Tela de Pedidos"); }
        }

        public static ETelaSistema TelaBalancoEstoque
        {
            get { return new ETelaSistema(2L, "Tela Balanço Estoque"); }
        }

        #endregion
    }
}
