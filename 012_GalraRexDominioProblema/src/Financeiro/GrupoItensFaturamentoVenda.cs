/*
 * Models a sale billing group for one Cliente. Its items' values, less this group's share of the
 * order discount, become receivable installments when Contas is read. Installments take dates and
 * document data from the invoice's FormaRecebimento and Frete, the order number, seller and user
 * from the parent billing, and the company from the session item "EmpresaLogada". NotaFiscal,
 * Faturamento and its Pedido and Desconto must be set before Contas is first read.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Uteis;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Criadores.Metadados.Financeiro;
using JalteTia.Seguranca.Contexto;

namespace GalraRex.DominioProblema.Financeiro
{
    [Serializable]
    public class GrupoItensFaturamentoVenda : IGrupoItensFaturamentoVenda
    {
        private IList<IItemFaturamentoPedido> _itens;
        /// <summary>
        /// Starts as an empty list rather than null, so generation on first read depends only on
        /// the discounted value being above zero.
        /// </summary>
        private IList<IConta> _contas = new List<IConta>();

        public GrupoItensFaturamentoVenda() : base()
        {
            _itens = new List<IItemFaturamentoPedido>();
        }

        public GrupoItensFaturamentoVenda(IClienteLegado cliente) : this()
        {
            Cliente = cliente;
        }


        #region IGrupoItensFaturamento Members

        public long Codigo { get; set; }
        public GalraRex.PrototipoCriador.Interfaces.DominioProblema.INotaFiscal NotaFiscal { get; set; }
        public GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro.IFaturamentoPedido Faturamento { get; set; }
        public IClienteLegado Cliente { get; set; }


        public IList<IConta> Contas
        {
            get
            {
                // With no stored installments the total is 0. A group whose discounted value is 0
                // or less therefore returns an empty list and generates nothing.
                if (_contas == null || ValorContas() < (ValorComDescontoProporcional()))  
                {
                    foreach (GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro.IConta atual in GerarContas())
                    {
                        if (_contas == null)
                            _contas = new List<IConta>();

                        _contas.Add(atual);
                    }
                }

                return _contas;
            }
            set { _contas = value; }
        }
        
        public IList<IItemFaturamentoPedido> Itens
        {
            get { return _itens; }
            set { _itens = value; }
        }

        #endregion

        private IList<IConta> GerarContas()
        {
            // Unlike the purchase group, due dates count from the dispatch date, which is also
            // each receivable's DataEmissao.
            IList<DateTime> datasVencimento = NotaFiscal.FormaRecebimento.DatasVencimentoParcelas(NotaFiscal.Frete.DataDespacho);
            int numParcelas = datasVencimento.Count;
            int parcela = 0;
            decimal totalParcela = 0;
            totalParcela = ValorComDescontoProporcional() - ValorContas();

            decimal totalRestante = totalParcela;
            // Rounded to cents with Math.Round's default banker's rounding, and the last parcel
            // absorbs the difference. Example: 100.00 over 3 dates gives 33.33, 33.33 and 100.00 -
            // 66.66 = 33.34. An empty date list throws on this division.
            totalParcela = Math.Round(totalParcela / numParcelas, 2);
            IList<IConta> contas = new List<IConta>();


            foreach (DateTime data in datasVencimento)
            {
                parcela++;
                IContaReceber conta = CriadorConceitosContas.CrieContaReceber();
                conta.Empresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada");
                conta.TipoDocumento = NotaFiscal.FormaRecebimento.TipoDocumento;
                conta.Portador = NotaFiscal.FormaRecebimento.Rede;
                conta.DataEntrada = Faturamento.Data;
                conta.DataEmissao = NotaFiscal.Frete.DataDespacho;

                conta.NumeroDuplicata = String.Format("{0}/P{1}", Faturamento.Pedido.Numero, parcela);

                conta.DataVencimento = data;
                conta.DataProrrogacao = data;
                
                decimal valorParcela = parcela == numParcelas ? totalRestante - totalParcela * (numParcelas - 1) : totalParcela;
                conta.Valor = valorParcela;
                // Saldo starts at the full parcel value.
                conta.Saldo = valorParcela;
                conta.NumeroNotaFiscal = NotaFiscal.Numero.ToString();
                conta.Vendedor = this.Faturamento.Pedido.Vendedor;
                conta.Usuario = Faturamento.Usuario;
                conta.DataHora = Faturamento.Data;
                conta.Cliente = this.Cliente;
                conta.OrigemTitulo = EOrigemTitulo.AutomaticoRepresentacao;


                contas.Add(conta);
            }

            return contas;

        }

        /// <summary>
        /// Applies the order-level discount in proportion to this group's share. Example: group
        /// Valor 200.00, order TotalVenda 1000.00 and Calcular(1000.00) of 100.00 give a rate of
        /// 0.1, a discount of 20.00 and a result of 180.00. A TotalVenda of 0 or less skips the
        /// discount.
        /// </summary>
        private decimal ValorComDescontoProporcional()
        {
            decimal total = this.Valor();
            decimal totalPedido = this.Faturamento.TotalVenda();
            decimal desconto = totalPedido > 0 ? (this.Faturamento.Desconto.Calcular(totalPedido) / totalPedido) * total : 0;
            return total - desconto;
           
        }

        /// <summary>
        /// Sums the field directly, since the Contas getter calls this method and going through the
        /// property would recurse.
        /// </summary>
        private decimal ValorContas()
        {
            decimal soma = 0;
            if (_contas != null)
            {
                foreach (IConta conta in _contas)
                {
                    soma += conta.Valor;
                }
            }
            return soma;
        }


        public decimal Valor()
        {
            decimal soma = 0;
            foreach (IItemFaturamentoPedido item in this.Itens)
            {
                soma += item.Valor;
            }
            return soma;
        }

        #region Member

        public override string ToString()
        {
            return "Grupo itens faturamento compra: " + this.Codigo + " - " + Faturamento + " - " + Cliente;
        }

        #endregion


    }
}
