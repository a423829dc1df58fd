/*
 * Forms the header of a per-brand summary: seller, brand, phone, address and supplier data, with
 * the brand's order lines. The pair, box and price totals have only getters.
 */
using System.Collections.Generic;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios
{
    public interface IMarcaResumoPorMarca 
    {
        string NomeVendedor { get; set; }
        string Descricao { get; set; }
        string Fone { get; set; }
        string Endereco { get; set; }
        List<IItemResumoPorMarca> ItensDePedidos { get; set; }
        long Codigo { get; set; }
        decimal TotalPares { get; }
        decimal TotalCaixas { get; }
        decimal TotalPreco { get; }
        string EmailFornecedor { get; set; }
        string NomeFornecedor { get; set; }
        /// <summary>
        /// Unlike the supplier fields, the client email and name have only getters, so they cannot
        /// be set through this interface.
        /// </summary>
        string EmailCliente { get; }
        string NomeCliente { get; }
    }
}
