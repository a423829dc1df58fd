/*
 * Describes one traced stock entry of a product: identifier, initial and current quantity with a
 * balance, entry date, a checked flag, and the stock location by code and name. Lot number and
 * weights sit in the separate Lote object.
 */
using System;

namespace SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica
{
    /// <summary>
    /// A traced quantity of a product in a stock location, with its lot.
    /// </summary>
    public interface IRastreabilidade
    {
        long Codigo { get; set; }
        string Identificador { get; set; }
        string CodigoProduto { get; set; }
        string DescricaoProduto { get; set; }
        string Descricao { get; set; }
        long QuantidadeRastreabilidades { get; set; }
        decimal QuantidadeInicial { get; set; }
        decimal QuantidadeAtual { get; set; }
        decimal Saldo { get; set; }
        DateTime DataEntrada { get; set; }
        bool Conferido { get; set; }
        long CodigoEnderecoEstoque { get; set; }
        string NomeEnderecoEstoque { get; set; }
        IRastreabilidadeLote Lote { get; set; }
    }
}
