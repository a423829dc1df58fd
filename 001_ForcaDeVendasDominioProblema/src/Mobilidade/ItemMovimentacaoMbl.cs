/*
 * Holds one line of a sales movement: product, price list, unit, quantities and money values. The
 * owning movement is kept out of JSON because MovimentacaoMbl.Itens already holds the lines, which
 * would otherwise make serialization loop. No constructor runs, so every reference starts null.
 */
using System;
using ForcaDeVendas.DominioProblema.Entidades;
using Newtonsoft.Json;
using JalteTia.DominioProblema;
using SabreMiddlewareMbl.PrototipoCriador.DominioProblema;

namespace ForcaDeVendas.DominioProblema.Mobilidade
{
    [Serializable]
    public class ItemMovimentacaoMbl : ObjetoPersistente
    {
        [JsonIgnore]
        public MovimentacaoMbl Movimentacao { get; set; }
        public Produto Produto { get; set; }
        public ListaPreco ListaPreco { get; set; }
        public Unidade Unidade { get; set; }
        public Decimal Quantidade { get; set; }
        public Decimal ValorVenda { get; set; }
        public Decimal ValorSubstituicao { get; set; }
        public Decimal QuantidadeAtendida { get; set; }
        public Decimal ValorIPI { get; set; }
        /// <summary>
        /// Kept out of the JSON payload.
        /// </summary>
        [JsonIgnore]
        public String precoPorCliente { get; set; }
        /// <summary>
        /// Sequence number of the line within its movement.
        /// </summary>
        public Int32 NumeroOrdem { get; set; }
        public Int64 CodigoEnderecoEstoque { get; set; }
        public decimal FatorConversao { get; set; }
        public decimal PercentualDescontoSugerido { get; set; }
        public decimal ValorBruto { get; set; } 
    }
}
