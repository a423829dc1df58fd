/*
 * Returns sales by stock address for the given ImpressaoVendasPorEnderecoEstoque settings. The
 * query goes to a new MapeadorRelatoriosEnderecoEstoque on each call, with no state or interface
 * involved.
 */
using System.Collections.Generic;
using GalraRex.DominioProblema.Relatorios.EnderecoEstoque;
using GalraRex.FachadaPersistencia.Mapeadores.Relatorios;

namespace GalraRex.FachadaPersistencia.Fachadas.Relatorios
{
    public class FachadaRelatoriosEnderecoEstoque
    {
        #region Relatorio de Vendas por Endereco de Estoque

        public List<VendasPorEnderecoEstoque> ObterVendasEnderecoEstoque(ImpressaoVendasPorEnderecoEstoque impressao)
        {
            return new MapeadorRelatoriosEnderecoEstoque().ObterVendasEnderecoEstoque(impressao);
        }

        #endregion
    }
}
