/*
 * Holds a seller's mobile settings, login data and four catalogs: products, payment conditions,
 * price lists and stock addresses. The class does not inherit ObjetoPersistente and keeps its own
 * Codigo. The constructor creates the Vendedor and all four lists as empty instances, so callers
 * can add to them at once without null checks.
 */
using System;
using System.Collections.Generic;
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Enumeradores;
using Newtonsoft.Json;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.DominioProblema.Mobilidade
{
    public class DefinicaoVendedor
    {
        public Int64 Codigo { get; set; }
        public Vendedor Vendedor { get; set; }
        public Boolean UtilizaEstoque { get; set; }
        public Boolean VisualizaPrecoCusto { get; set; }
        public Boolean VisualizaTodosClientes { get; set; }
        public Boolean VisualizaTitulosPendentes { get; set; }
        public Boolean UtilizaLimiteInferiorPreco { get; set; }
        /// <summary>
        /// The four Obtenha flags sit beside the four lists below; this class sets no link between
        /// a flag and its list's contents.
        /// </summary>
        public Boolean ObtenhaTodosProdutos { get; set; }
        public Boolean ObtenhaTodasCondicoes { get; set; }
        public Boolean ObtenhaTodasListasPrecos { get; set; }
        public Boolean ObtenhaTodosEnderecosEstoque { get; set; }
        public Boolean DefinicaoPadrao { get; set; }
        public String Login { get; set; }
        public String Senha { get; set; }
        public Boolean Inativo { get; set; }

        public List<Produto> Produtos { get; set; }
        public List<CondicaoPagamento> CondicoesPagamento { get; set; }
        public List<ListaPreco> ListaPrecos { get; set; }
        public List<EnderecoEstoque> EnderecosEstoque { get; set; }

        /// <summary>
        /// Each list starts empty rather than null.
        /// </summary>
        public DefinicaoVendedor()
        {
            this.Vendedor = new Vendedor();
            this.Produtos = new List<Produto>();
            this.CondicoesPagamento = new List<CondicaoPagamento>();
            this.ListaPrecos = new List<ListaPreco>();
            this.EnderecosEstoque = new List<EnderecoEstoque>();
        }
    }
}
