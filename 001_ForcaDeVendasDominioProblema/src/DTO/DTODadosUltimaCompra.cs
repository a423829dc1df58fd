/*
 * Holds one purchase record: order number, a date kept as a string, client name, unit, and
 * quantity and unit price as doubles.
 */
using System;

namespace ForcaDeVendas.DominioProblema.DTO
{
   public class DTODadosUltimaCompra
    {
        public long NumeroPedido { get; set; }
        public String Data { get; set; }
        public string NomeCliente { get; set; }
        public string Unidade { get; set; }
        public double Quantidade { get; set; }
        public double PrecoUnitario { get; set; }
    }
}
