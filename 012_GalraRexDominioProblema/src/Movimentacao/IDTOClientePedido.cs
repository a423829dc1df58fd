/*
 * Declares the client data carried with an order, along with its address. The client reaches its
 * address through IDTOEnderecoPedido, and the address holds the city as a name and a state in
 * text, not as a city record.
 */
using System;

namespace GalraRex.DominioProblema.Movimentacao
{
    public interface IDTOClientePedido
    {
        Int64 Codigo { get; set; }
        string CpfCnpj { get; set; }
        string Nome { get; set; }
        string InscricaoMunicipal { get; set; }
        string Telefone { get; set; }
        IDTOEnderecoPedido Endereco { get; set; }
    }

    public interface IDTOEnderecoPedido
    {
        Int64 Codigo { get; set; }
        string Cep { get; set; }
        string Logradouro { get; set; }
        string Numero { get; set; }
        string Bairro { get; set; }
        string CidadeNome { get; set; }
        string CidadeUf { get; set; }
        string Complemento { get; set; }
    }
}
