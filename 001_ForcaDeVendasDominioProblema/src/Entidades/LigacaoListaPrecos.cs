/*
 * Binds a price list to a payment condition, a stock address and a numeric region code. The
 * constructor creates empty instances of the three linked objects, so a new link has no null
 * references to them.
 */
using System;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.DominioProblema.Entidades
{
    [Serializable]
    public class LigacaoListaPrecos : ObjetoPersistente
    {
        public ListaPreco ListaPreco { get; set; }
        public CondicaoPagamento CondicaoPagamento { get; set; }
        public EnderecoEstoque EnderecoEstoque { get; set; }
        public long CodigoRegiao { get; set; }

        public LigacaoListaPrecos()
        {
            ListaPreco = new ListaPreco();
            CondicaoPagamento = new CondicaoPagamento();
            EnderecoEstoque = new EnderecoEstoque();
        }
    }
}
