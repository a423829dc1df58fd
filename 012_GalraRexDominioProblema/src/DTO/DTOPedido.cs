using GalraRex.DominioProblema.Cadastros;
using System;
using System.Collections.Generic;
using GalraRex.DominioProblema.Movimentacao;
using GalraRex.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Criadores.DominioProblema;
using GalraRex.DominioProblema.DTO;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.DominioProblema.DTO
{
    /// <summary>
    /// Esta classe representa os atributos necessário para poder Imprimir um pedido
    /// </summary>
    public class DTOPedido : IDTOPedido
    {
        
        /// <summary>
        /// Parametros para impressão no pedio
        /// </summary>
        public ConfiguracaoImpressao ConfiguracaoImpressao { get; set; }
        /// <summary>
        /// Dados da Empresa
        /// </summary>
        public IEmpresa Empresa { get; set; }

        /// <summary>
        /// Número identificador do pedido
        /// </summary>
        /// <value>The numero.</value>
        public string Numero { get; set; }

        /// <summary>
        /// Kept as text next to Numero.
        /// </summary>
        public string NumeroNFCe { get; set; }

        /// <summary>
        /// Data emissão do pedido
        /// </summary>
        /// <value>The data.</value>
        public DateTime Data { get; set; }

        /// <summary>
        /// Hora da emissão do pedido
        /// </summary>
        public String Hora { get; set; }

        /// <summary>
        /// Funcionário responsável pela da venda
        /// </summary>
        /// <value>The vendedor.</value>
        public Funcionario Funcionario { get; set; }

        /// <summary>
        /// Cliente responsável pela compra
        /// </summary>
        /// <value>The cliente legado.</value>
        public IDTOClientePedido Cliente { get; set; }

        /// <summary>
        /// Condição de pagamento do pedido
        /// </summary>
        /// <value>The condicaopgto.</value>
        public CondicaoPagamento CondicaoPagamento { get; set; }

        /// <summary>
        /// Utilizado somente quando é fornecido desconto por item
        /// </summary>
        /// <value>The qtde itens.</value>
        public double QtdeItens { get; set; }

        /// <summary>
        /// Utilizado somente quando é fornecido desconto total
        /// </summary>
        /// <value>The desconto total.</value>
        public double DescontoTotal { get; set; }

        /// <summary>
        /// valor total do pedido
        /// </summary>
        /// <value>The valor total.</value>
        public double ValorTotal { get; set; }

        /// <summary>
        /// Relação dos itens do pedido
        /// </summary>
        /// <value>The itens pedido.</value>
        public List<DTOItemPedido> ItensPedido { get; set; }

        /// <summary>
        /// Todos os títulos referente ao pedido
        /// </summary>
        /// <value>The itensparcelamento.</value>
        public List<DTOParcelamentoPedido> ItensParcelamento { get; set; }

        /// <summary>
        /// Observações com relação a venda
        /// </summary>
        /// <value>The observações.</value>
        public string Observacoes { get; set; }

        public string Titulo { get; set; }

        public string Via { get; set; }

        public string CasasDecimaisVenda { get; set; }

        public string CasasDecimaisEstoque { get; set; }

        /// <summary>
        /// ItensParcelamento is not created here, so it stays null until AdicionarParcelamento
        /// runs. Readers must allow for that.
        /// </summary>
        public DTOPedido()
        {
            Empresa = CriadorConceitosEmpresa.CrieEmpresa();
            Funcionario = new Funcionario();
            Cliente = new DTOClientePedido();
            CondicaoPagamento = new CondicaoPagamento();
            ItensPedido = new List<DTOItemPedido>();
        }

        /// <summary>
        /// The cast throws InvalidCastException if the argument implements the interface but is not
        /// a DTOItemPedido. A null argument is added as a null entry.
        /// </summary>
        public void AdicionarItem(IDTOItemPedido itemPedido)
        {
            // Guards against the list having been set to null through its public setter.
            if (ItensPedido == null)
                ItensPedido = new List<DTOItemPedido>();

            ItensPedido.Add((DTOItemPedido)itemPedido);
        }

        /// <summary>
        /// Creates the instalment list the first time an instalment is added. The same cast rule
        /// applies as in AdicionarItem.
        /// </summary>
        public void AdicionarParcelamento(IDTOParcelamentoPedido itemParcelamento)
        {
            if (ItensParcelamento == null)
                ItensParcelamento = new List<DTOParcelamentoPedido>();

            ItensParcelamento.Add((DTOParcelamentoPedido)itemParcelamento);

        }
    }
}
