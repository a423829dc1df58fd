/*
 * Transfer shapes for showing a stock count: a header with text dates and status, its item lines,
 * and address entries. Both item lines and addresses carry lot rows. Dates and Status are strings,
 * so any formatting happens before they are filled.
 */
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Estoque
{
    public class dtoBalanco
    {
        public long Codigo { get; set; }
        public string Descricao { get; set; }
        public long CodigoResponsavel { get; set; }
        public string DescricaoResponsavel { get; set; }
        public long CodigoContagem { get; set; }
        public string DescricaoContagem { get; set; }
        /// <summary>
        /// Stored as text, so ordering these values follows string order rather than date order.
        /// </summary>
        public string DataConclusao { get; set; }
        public string DataInicio { get; set; }
        public string Status { get; set; }
        public List<dtoBalancoItens> Itens { get; set; }
        public List<dtoBalancoItensEndEstoque> Enderecos { get; set; }
        public dtoBalanco()
        {
            Itens = new List<dtoBalancoItens>();
            Enderecos = new List<dtoBalancoItensEndEstoque>();
        }
    }
    /// <summary>
    /// One lot row, holding the quantity before and after the count as plain doubles.
    /// </summary>
    public class dtoBalancoItemRastreabilidade
    {
        public string Identificador { get; set; }
        public string Descricao { get; set; }
        public double QuantidadeAnterior { get; set; }
        public double QuantidadeBalanco { get; set; }
    }
    public class dtoBalancoItens
    {
        public string CodigoProduto { get; set; }
        public string DescricaoProduto { get; set; }
        public string Unidade { get; set; }
        public double EstoqueAnterior { get; set; }
        public double ValorAnterior { get; set; }
        public double QuantidadeBalanco { get; set; }
        /// <summary>
        /// Diferenca and ValorDiferenca are stored values; nothing here computes them from
        /// EstoqueAnterior and QuantidadeBalanco.
        /// </summary>
        public double Diferenca { get; set; }
        public double ValorDiferenca { get; set; }
        public long Codigo { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// These two booleans only flag whether the item uses addresses or lots, while the matching
        /// lists hold the detail.
        /// </summary>
        public bool EnderecoEstoque { get; set; }
        public bool Rastreabilidade { get; set; }
        public List<dtoBalancoItensEndEstoque> Enderecos { get; set; }
        public List<dtoBalancoItemRastreabilidade> Rastreabilidades { get; set; }
        public dtoBalancoItens()
        {
            Enderecos = new List<dtoBalancoItensEndEstoque>();
            Rastreabilidades = new List<dtoBalancoItemRastreabilidade>();
        }
    }
    public class dtoBalancoItensEndEstoque
    {
        public long Codigo { get; set; }
        public string Descricao { get; set; }
        public double Quantidade { get; set; }
        public bool Rastreabilidade { get; set; }

        public string CodigoProduto { get; set; }
        public long CodigoItem { get; set; }
        public List<dtoBalancoItemRastreabilidade> Rastreabilidades { get; set; }
        /// <summary>
        /// Unlike Rastreabilidades, Itens is not created by the constructor, so it is null on a new
        /// instance.
        /// </summary>
        public List<dtoBalancoItens> Itens { get; set; }
        public dtoBalancoItensEndEstoque()
        {
            Rastreabilidades = new List<dtoBalancoItemRastreabilidade>();
        }
    }
}
