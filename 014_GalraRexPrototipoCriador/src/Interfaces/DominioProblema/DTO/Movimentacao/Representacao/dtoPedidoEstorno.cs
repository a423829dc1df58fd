/*
 * Pairs an order with two reversal flags for a selection list. The flags are plain settable
 * values, and nothing here makes Estornar depend on Estornavel.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using JalteTia.Enumeradores;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao
{
    public class dtoPedidoEstorno
    {        
        private IPedido _pedido;
        private bool _estornavel;
        private bool _estornar;

        public bool Estornar
        {
            get { return _estornar; }
            set { _estornar = value; }
        }

        public bool Estornavel
        {
            get { return _estornavel; }
            set { _estornavel = value; }
        }

        /// <summary>
        /// These getters read the order live on each access, so they throw until Pedido is set.
        /// </summary>
        public string Numero
        {
            get { return _pedido.Numero; }            
        }

        public long Identificador
        {
            get { return _pedido.Identificador; }
        }

        public long OrdemColeta
        {
            get { return _pedido.NumeroOrdemColeta; }            
        }

        public string Situacao
        {
            // The order's status is cast to the enumerator base to reach its description, so a
            // status of any other type fails the cast.
            get { return ((EnumeradorAbstrato<ESituacaoPedido>)_pedido.Situacao).Descricao; }                        
        }

        public string Tipo
        {
            get { return _pedido.Tipo.Descricao; }            
        }

        public IPedido Pedido
        {
            get { return _pedido; }
            set { _pedido = value; }
        }
    }
}
