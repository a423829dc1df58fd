using System.Collections.Generic;
using GalraRex.CIH_WinForms.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;

namespace GalraRex.CIH_WinForms.Financeiro.Relatorios
{
    /// <summary>
    /// Payment booklet: one line per page (instalment) with its due date and amounts.
    /// </summary>
    public class RelatorioCarne : RelatorioListagem
    {
        public RelatorioCarne()
        {
            DisplayName = "Carnê";
            DefinaColunas("NomeCliente", "NumeroPedido", "NumeroParcela", "Vencimento", "ValorPrestacao", "ValorDesconto", "ValorPermanencia", "ValorRecebido");
        }

        public void ApresentaRelatorio(List<IFolhaCarne> carne)
        {
            DataSource = carne;
        }
    }
}
