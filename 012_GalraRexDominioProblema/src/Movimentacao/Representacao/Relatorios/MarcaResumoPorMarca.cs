/*
 * Summarizes one brand's orders for a salesperson and supplier, computing the client's name and
 * email and the totals from ItensDePedidos each time they are read. None of the derived values is
 * stored, so changes to the list show up on the next read.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Movimentacao.Representacao.Relatorios
{
    public class MarcaResumoPorMarca : IMarcaResumoPorMarca
    {
        public string NomeVendedor { get; set; }
        public long Codigo { get; set; }
        public string Descricao { get; set; }
        public string Fone { get; set; }
        public string Endereco { get; set; }
        public string EmailFornecedor { get; set; }
        public string NomeFornecedor { get; set; }
        /// <summary>
        /// No constructor creates this list, and every derived property walks it, so reading any of
        /// them while it is null throws.
        /// </summary>
        public List<IItemResumoPorMarca> ItensDePedidos { get; set; }

        /// <summary>
        /// Overwrites the result with each item's email in turn, so it returns the last item's
        /// email, or null for an empty list. For example, items for clients A then B give B's
        /// email.
        /// </summary>
        private string PopulaClienteEmail()
        {
            string cliente = null;
            foreach (IItemResumoPorMarca item in ItensDePedidos)
            {
                cliente = item.ClienteEmail;
            }

            return cliente;
        }
        public string EmailCliente
        {
            get
            {
                return PopulaClienteEmail();
            }
        }

        /// <summary>
        /// Follows the same last-item rule: it returns the last item's trade name, or null when
        /// there are no items.
        /// </summary>
        private string PopulaClienteNome()
        {
            string cliente = null;
            foreach (IItemResumoPorMarca item in ItensDePedidos)
            {
                cliente = item.ClienteFantasia;
            }

            return cliente;
        }
        public string NomeCliente
        {
            get { return PopulaClienteNome(); }
        }
        public decimal TotalPares
        {
            get { return CalculaTotalPares(); }
        }
        /// <summary>
        /// Adds each item's Pares starting from 0; for example, 10 and 6 give 16. The box and price
        /// totals below follow the same pattern over Caixas and Total.
        /// </summary>
        private decimal CalculaTotalPares()
        {
            var paresTotal = (decimal)0.00;

            foreach (IItemResumoPorMarca item in ItensDePedidos)
            {
                paresTotal = paresTotal + item.Pares;
            }

            return paresTotal;
        }
        public decimal TotalCaixas
        {
            get { return CalculaTotalCaixas(); }
        }
        private decimal CalculaTotalCaixas()
        {
            var caixaTotal = (decimal)0.00;

            foreach (IItemResumoPorMarca item in ItensDePedidos)
            {
                caixaTotal = caixaTotal + item.Caixas;
            }

            return caixaTotal;
        }
        public decimal TotalPreco
        {
            get { return CalculaTotalPreco(); }
        }
        private decimal CalculaTotalPreco()
        {
            var precoTotal = (decimal)0.00;

            foreach (IItemResumoPorMarca item in ItensDePedidos)
            {
                precoTotal = precoTotal + item.Total;
            }

            return precoTotal;
        }
    }
}
