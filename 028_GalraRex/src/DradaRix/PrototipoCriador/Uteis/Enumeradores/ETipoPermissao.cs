/*
 * Class-based enumerator of user permissions for orders and inventory counts, built on
 * EnumeradorAbstrato. Both constructors are protected, so members come only from the static
 * properties. Each read builds a new instance whose code is a long from 1 to 9 and whose name is
 * the text shown for that permission.
 */
using JalteTia.Enumeradores;
using System;

namespace DradaRix.PrototipoCriador.Uteis.Enumeradores
{
    [Serializable]
    public class ETipoPermissao : EnumeradorAbstrato<ETipoPermissao>
    {
        protected ETipoPermissao(object codigo, string nome)
            : base(codigo, nome)
        {
        }

        protected ETipoPermissao(object codigo)
            : base(codigo)
        {
        }

        public static ETipoPermissao ModificarAcompanhantePedido
        {
            // The L suffix boxes the code as long, unlike the short or int ids of the other
            // enumerators here; under object.Equals a boxed long 1 does not equal a boxed short 1.
            get { return new ETipoPermissao(1L, "Modificar Acompanhante de Pedido"); }
        }

        public static ETipoPermissao LiberarClienteEmDebitoParaPedido
        {
            get { return new ETipoPermissao(2L, "Liberar Cliente com Debito em Carteira"); }
        }

        public static ETipoPermissao EstornarFaturamentoPedido
        {
            get { return new ETipoPermissao(3L, "Estornar Faturamento de Pedido"); }
        }

        public static ETipoPermissao SalvarPedidoInconsistente
        {
            get { return new ETipoPermissao(4L, "Salvar Pedido Inconsistente"); }
        }

        public static ETipoPermissao ReabrirPedidoEntradaSaida
        {
            get { return new ETipoPermissao(5L, "Reabre Pedido Entrada/Saida"); }
        }

        public static ETipoPermissao AtualizaEstoqueBalanco
        {
            get { return new ETipoPermissao(6L, "Atualiza Estoque no Balanço"); }
        }

        public static ETipoPermissao AutorizacaoParaFechamentoBalanco
        {
            get { return new ETipoPermissao(7L, "Autoriza Fechamento de Balanço"); }
        }

        public static ETipoPermissao AutorizacaoParaFechamentoBalancoDivergente
        {
            get { return new ETipoPermissao(8L, "Autoriza Fechamento de Balanço Divergente"); }
        }

        public static ETipoPermissao AutorizaoDesbloquearProdutoBalanco
        {
            get { return new ETipoPermissao(9L, "Autoriza Desbloquear Produto no Balanço"); }
        }
    }
}
