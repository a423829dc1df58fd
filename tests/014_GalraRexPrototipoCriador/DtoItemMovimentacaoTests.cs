/*
 * Checks that an item of a movement is found in a list by value. It builds two items on the same
 * sale with product codes "1" and "2", then searches with a fresh item. That fresh item carries
 * the same sale and code "2", so the test relies on item equality rather than on reference
 * identity.
 */
using System.Collections.Generic;
using GalraRex.DominioProblema.Logistica;
using GalraRex.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao;
using Xunit;

namespace EnterpriseApplications.Tests.GalraRexPrototipoCriador
{
    public class DtoItemMovimentacaoTests
    {
        /// <summary>Among the items of one movement, an item is found by its product.</summary>
        [Fact]
        public void Item_da_mesma_movimentacao_e_achado_pelo_produto()
        {
            var venda = new Venda { Sequencia = 7 };
            var itens = new List<dtoItemMovimentacao>();
            foreach (string codigo in new[] { "1", "2" })
                itens.Add(new dtoItemMovimentacao { Movimentacao = venda, Produto = new ProdutoGrade { Codigo = codigo } });

            // IndexOf compares with Equals, so the fresh object has to match the second stored
            // item. The expected index 1 fails if equality ignores the product code (both items
            // would match and index 0 would be found) or if it falls back to reference identity
            // (no match, so -1).
            Assert.Equal(1, itens.IndexOf(new dtoItemMovimentacao { Movimentacao = venda, Produto = new ProdutoGrade { Codigo = "2" } }));
        }
    }
}
