/*
 * Holds one order line for a per-brand summary: id, date, order number, client trade name and
 * email, product reference, color, unit price, pairs, boxes and line total. MarcaResumoPorMarca
 * sums Pares, Caixas and Total over a list of these.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;
using System;


namespace GalraRex.DominioProblema.Movimentacao.Representacao.Relatorios
{
    [Serializable]
    public class ItemResumoPorMarca : IItemResumoPorMarca
    {
        public long Id { get; set; }
        public DateTime Data { get; set; }
        public string Numero { get; set; }
        public string ClienteFantasia { get; set; }
        public string ClienteEmail { get;set; }
        public string ReferenciaProduto { get; set; }
        public string Cor { get; set; }
        public decimal Unitario { get; set; }
        public decimal Pares { get; set; }
        public decimal Caixas { get; set; }
        public decimal Total { get; set; }
    }
}
