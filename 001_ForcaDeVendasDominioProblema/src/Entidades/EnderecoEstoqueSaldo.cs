/*
 * One stock balance entry linking a company, a stock address, a product and a stock quantity. The
 * constructor creates empty instances of all four, so a new entry can be navigated without null
 * references.
 */
using JalteTia.DominioProblema;
using System;

namespace ForcaDeVendas.DominioProblema.Entidades
{
    [Serializable]
    public class EnderecoEstoqueSaldo : ObjetoPersistente
    {
        public Empresa Empresa { get; set; }
        public EnderecoEstoque EnderecoEstoque { get; set; }
        public Produto Produto { get; set; }
        public Estoque Estoque { get; set; }

        public EnderecoEstoqueSaldo()
        {
            Empresa = new Empresa();
            EnderecoEstoque = new EnderecoEstoque();
            Produto = new Produto();
            Estoque = new Estoque();
        }
    }
}
