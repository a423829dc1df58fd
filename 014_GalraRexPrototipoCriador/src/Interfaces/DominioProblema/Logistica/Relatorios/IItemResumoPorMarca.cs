/*
 * Holds one order line in a per-brand summary: the order date and number, the client's trade name
 * and email, the product reference and color, and the unit price, pairs, boxes and total.
 */
using System;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios
{
    public interface IItemResumoPorMarca
    {
        long Id { get; set; }
        DateTime Data { get; set; }
        string Numero { get; set; }
        string ClienteFantasia { get; set; }
        string ClienteEmail { get; set; }
        string ReferenciaProduto { get; set; }
        string Cor { get; set; }
        decimal Unitario { get; set; }
        decimal Pares { get; set; }
        decimal Caixas { get; set; }
        decimal Total { get; set; }
    }
}
