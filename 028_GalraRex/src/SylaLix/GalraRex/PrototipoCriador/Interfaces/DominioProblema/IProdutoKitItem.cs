/*
 * Describes one component of a kit: its unit, its Quantidade beside stock and total quantities, a
 * fractional flag, a Localizacao text, and the same tracing and stock-location lists as the kit,
 * so lots and locations can be held per component.
 */
using System.Collections.Generic;
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;

namespace SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema
{
    /// <summary>
    /// A component product of a kit, with the quantity it takes.
    /// </summary>
    public interface IProdutoKitItem
    {
        string CodigoProduto { get; set; }
        string DescricaoProduto { get; set; }
        string UnidadeProduto { get; set; }
        decimal Quantidade { get; set; }
        bool Fracionado { get; set; }
        string Localizacao { get; set; }
        decimal QuantidadeEstoque { get; set; }
        decimal QuantidadeTotal { get; set; }
        string Operacao { get; set; }
        bool ControlaRastreabilidade { get; set; }
        List<IRastreabilidade> Rastreabilidades { get; set; }
        List<IEnderecoEstoqueMovimentacao> Enderecos { get; set; }
    }
}
