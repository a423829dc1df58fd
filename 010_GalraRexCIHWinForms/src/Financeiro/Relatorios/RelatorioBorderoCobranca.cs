using GalraRex.CIH_WinForms.Relatorios;

namespace GalraRex.CIH_WinForms.Financeiro.Relatorios
{
    /// <summary>
    /// Collection bordereau: one line per DtoBorderoCobranca set as DataSource.
    /// </summary>
    public class RelatorioBorderoCobranca : RelatorioListagem
    {
        public RelatorioBorderoCobranca()
        {
            DisplayName = "Borderô de cobrança";
            DefinaColunas("Cliente", "NfNumero", "Pedido", "DataPedido", "DataVencimento", "CondicaoPagamento", "Valor", "Observacoes");
        }
    }
}
