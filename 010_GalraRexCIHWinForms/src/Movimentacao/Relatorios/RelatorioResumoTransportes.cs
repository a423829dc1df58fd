using GalraRex.CIH_WinForms.Relatorios;

namespace GalraRex.CIH_WinForms.Movimentacao.Relatorios
{
    /// <summary>
    /// Transport summary for a period: one line per DTOTransportesPeriodo set as DataSource.
    /// </summary>
    public class RelatorioResumoTransportes : RelatorioListagem
    {
        public RelatorioResumoTransportes()
        {
            DisplayName = "Resumo de transportes";
            DefinaColunas("NumeroPedido", "NomeFantasia", "NomeCidade", "DataEmissao", "DataEntrega", "ValorNotaFiscal", "PesoCarga", "ValorFrete", "ValorTotal");
        }
    }
}
