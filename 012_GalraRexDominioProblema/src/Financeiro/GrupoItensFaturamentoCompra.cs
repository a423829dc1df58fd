/*
 * Models a purchase billing group: its items' values add up to the amount owed to the Fornecedor.
 * Reading Contas creates payable installments for the part of that amount not yet covered.
 * Installments take the invoice's payment terms, the parent billing's order number, date and user,
 * and the company stored in the session under "EmpresaLogada". NotaFiscal with its FormaPagamento
 * and Frete, and Faturamento with its Pedido, must all be set before Contas is first read.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;

using GalraRex.PrototipoCriador.Uteis;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Criadores.Metadados.Financeiro;
using JalteTia.Seguranca.Contexto;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.DominioProblema.Financeiro
{
    [Serializable]
    public class GrupoItensFaturamentoCompra : IGrupoItensFaturamentoCompra
    {
        private IList<IItemFaturamentoPedido> _itens;
        private IList<IConta> _contas;

        /// <summary>
        /// Only the item list is created and _contas stays null, so the first read of Contas always
        /// runs GerarContas.
        /// </summary>
        public GrupoItensFaturamentoCompra()
        {
            _itens = new List<IItemFaturamentoPedido>();
        }

        public GrupoItensFaturamentoCompra(IFornecedor fornecedor)
            : this()
        {
            Fornecedor = fornecedor;
        }

        #region IGrupoItensFaturamento Members

        public long Codigo { get; set; }
        public GalraRex.PrototipoCriador.Interfaces.DominioProblema.INotaFiscal NotaFiscal { get; set; }
        public GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro.IFaturamentoPedido Faturamento { get; set; }
        public GalraRex.PrototipoCriador.Interfaces.DominioProblema.IFornecedor Fornecedor { get; set; }

        public IList<IItemFaturamentoPedido> Itens
        {
            get { return _itens; }
            set { _itens = value; }
        }

        public IList<IConta> Contas
        {
            // Reading this property can grow the stored list, so two reads may differ if Itens
            // changed in between. Setting a list whose total already reaches Valor() stops further
            // generation, and setting null makes the next read generate again.
            get
            {
                // Installments are (re)generated when none exist or their total is below the
                // items' value; only the part not yet covered is split and appended.
                if (_contas == null || ValorContas() < (Valor()))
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

        /// <summary>
        /// Splits the part of Valor() not yet covered by existing installments evenly over the
        /// due dates from the payment terms, starting at the invoice's issue date. Example: 300.00
        /// over 3 dates gives three payables of 100.00. No date list means a division by zero.
        /// </summary>
        private IList<IConta> GerarContas()
        {
            // Due dates are counted from the invoice's issue date, while each payable's
            // DataEmissao below takes the dispatch date.
            IList<DateTime> datasVencimento = NotaFiscal.FormaPagamento.DatasVencimentoParcelas(NotaFiscal.DataEmissao);
            int numParcelas = datasVencimento.Count;
            int parcela = 0;
            decimal totalParcela = 0;

            // Decimal division can leave a remainder, e.g. 100.00 / 3 gives 33.33...; the last
            // parcel takes the difference so the installments' total matches Valor().
            decimal totalRestante = Valor() - ValorContas();
            // No rounding is applied here, unlike the sale group, so parcels can carry many
            // decimal places.
            totalParcela = totalRestante / numParcelas;
            IList<IConta> contas = new List<IConta>();

            foreach (DateTime data in datasVencimento)
            {
                parcela++;
                IContaPagar conta = CriadorConceitosContas.CrieContaPagar();
                // Requires an active session holding "EmpresaLogada", and each parcel reads it
                // again.
                conta.Empresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada");
                // Example: order number 1234 and the second date give "1234/P2". The counter
                // restarts at 1 on each call, so a later top-up batch is numbered from P1 again.
                conta.NumeroDuplicata = String.Format("{0}/P{1}", Faturamento.Pedido.Numero, parcela);
                conta.TipoDocumento = NotaFiscal.FormaPagamento.TipoDocumento;
                conta.DataEntrada = this.Faturamento.Data;
                conta.DataEmissao = NotaFiscal.Frete.DataDespacho;
                conta.DataVencimento = data;
                conta.DataProrrogacao = data;
                decimal valorParcela = parcela == numParcelas ? totalRestante - totalParcela * (numParcelas - 1) : totalParcela;
                conta.Valor = valorParcela;
                // The remaining balance starts at the full parcel value.
                conta.ValorRestante = valorParcela;
                conta.Portador = NotaFiscal.FormaPagamento.Rede;
                conta.NumeroNotaFiscal = NotaFiscal.Numero.ToString();
                conta.Usuario = Faturamento.Usuario;
                conta.DataHora = this.Faturamento.Data;
                conta.Fornecedor = this.Fornecedor;
                conta.OrigemTitulo = EOrigemTitulo.AutomaticoRepresentacao;

                contas.Add(conta);
            }

            return contas;

        }

        /// <summary>
        /// Sums the field, not the Contas property. The getter calls this method, so reading the
        /// property here would recurse.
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

        /// <summary>
        /// Serves both as the target for installments and as the base of GerarContas. An empty item
        /// list gives 0, and then no installment is generated once _contas exists.
        /// </summary>
        public decimal Valor()
        {
            decimal soma = 0;
            foreach (IItemFaturamentoPedido item in this.Itens)
            {
                soma += item.Valor;
            }
            return soma;
        }

        #endregion

        #region Member

        public override string ToString()
        {
            return "Grupo itens faturamento compra: " + this.Codigo + " - " + Faturamento + " - " + Fornecedor;
        }

        #endregion

    }
}
