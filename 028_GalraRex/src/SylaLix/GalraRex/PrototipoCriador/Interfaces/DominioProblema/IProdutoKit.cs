/*
 * Describes a kit for stock posting: its own code and unit, its stock and posting quantities, the
 * component items in Itens, and tracing and stock-location lists that each kit item also carries
 * on its own.
 */
using System.Collections.Generic;
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;

namespace SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema
{
    /// <summary>
    /// A kit product and its items, with the quantity to post.
    /// </summary>
    public interface IProdutoKit
    {
        string CodigoProduto { get; set; }
        string DescricaoProduto { get; set; }
        string UnidadeProduto { get; set; }
        bool Fracionado { get; set; }
        decimal QuantidadeEstoque { get; set; }
        decimal QuantidadeLancar { get; set; }
        string Operacao { get; set; }
        List<IProdutoKitItem> Itens { get; set; }
        bool ControlaRastreabilidade { get; set; }
        List<IRastreabilidade> Rastreabilidades { get; set; }
        List<IEnderecoEstoqueMovimentacao> Enderecos { get; set; }
    }
}
