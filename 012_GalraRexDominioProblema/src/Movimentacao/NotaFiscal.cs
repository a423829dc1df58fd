/*
 * Represents an invoice with its payment and receipt forms, freight and series. The two Preencher
 * methods fill a missing payment or receipt form from the supplier's or customer's preferred form.
 * Each relies on a private check that treats a null form, or one with code zero, as absent, so a
 * form with a nonzero code is never overwritten.
 */
using GalraRex.DominioProblema.Cadastros;
using GalraRex.PrototipoCriador.Interfaces;
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.DominioProblema.Movimentacao
{
    [Serializable]
    public class NotaFiscal : INotaFiscal
    {
        public long Identificador { get; set; }
        public long Numero { get; set; }
        public DateTime DataEmissao { get; set; }
        public IFormaPagamento FormaPagamento { get; set; }
        public IFormaPagamento FormaRecebimento { get; set; }
        public IFrete Frete { get; set; }
        public string SerieNotaFiscal { get; set; }

        /// <summary>
        /// Does nothing for a null supplier, or when a form with a nonzero code is already set.
        /// Otherwise it copies the supplier's preferred form if there is one; for example, a
        /// current form with code 0 gets replaced.
        /// </summary>
        public void PreencherFormaPagamento(IFornecedor fornecedor)
        {
            if (fornecedor == null)
                return;

            if (ExisteFormaDePagamento() == false)
            {
                if (fornecedor.FormaPagamentoPreferencial != null)
                {
                    FormaPagamento = fornecedor.FormaPagamentoPreferencial;
                }
            }
        }

        /// <summary>
        /// A form object whose code is 0 still counts as missing, so it can be replaced by a
        /// preferred form.
        /// </summary>
        private bool ExisteFormaDePagamento()
        {
            if (FormaPagamento == null)
                return false;

            if (FormaPagamento.Codigo == 0)
                return false;

            return true;
        }


        /// <summary>
        /// Applies the same rule as PreencherFormaPagamento, but to FormaRecebimento, using the
        /// legacy customer's preferred form.
        /// </summary>
        public void PreencherFormaRecebimento(IClienteLegado cliente)
        {
            if (cliente == null)
                return;

            if (ExisteFormaDeRecebimento() == false)
            {
                if (cliente.FormaPagamentoPreferencial != null)
                {
                    FormaRecebimento = cliente.FormaPagamentoPreferencial;
                }
            }
        }

        private bool ExisteFormaDeRecebimento()
        {
            if (FormaRecebimento == null)
                return false;

            if (FormaRecebimento.Codigo == 0)
                return false;

            return true;
        }

        /// <summary>
        /// The hash uses only the identifier.
        /// </summary>
        public override int GetHashCode()
        {
            return Identificador.GetHashCode();
        }

        /// <summary>
        /// Yields text such as "Nota Fiscal: 123- identificador: 45".
        /// </summary>
        public override string ToString()
        {
            return "Nota Fiscal: "  + Numero.ToString() + "- identificador: " + Identificador.ToString();
        }
    }
}
