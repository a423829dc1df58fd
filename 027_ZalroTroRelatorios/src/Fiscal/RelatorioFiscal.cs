/*
 * Prints the movement summary after replacing the caller's header block with fresh company data,
 * keeping only the requested period.
 */
using GalraRex.DominioProblema.Relatorios;
using GalraRex.DominioProblema.Relatorios.ResumoMovimentacoes;

namespace ZalroTro.Relatorios.Fiscal
{
    public class RelatorioFiscal : RelatorioBase
    {
        public void ImprimirResumoMovimentacoes(ImpressaoResumoMovimentacoes objeto)
        {
            var dados = ObtenhaDadosRelatorioPadrao();
            // The period has to be copied before the next line overwrites RelatorioPadrao. A null
            // RelatorioPadrao on the input throws here.
            dados.Periodo = objeto.RelatorioPadrao.Periodo;
            objeto.RelatorioPadrao = dados;

            Relatorio = new FastReport.Report();
            var vetor = new ImpressaoResumoMovimentacoes[] { objeto };
            Relatorio.RegisterData(vetor, objeto.GetType().Name, 20);
            Relatorio.GetDataSource(objeto.GetType().Name).Enabled = true;
            Relatorio.Load(ObtenhaDiretorio(GetType().Namespace) + "RelatorioResumoMovimentacoes.frx");

            Visualizar();
        }
    }
}
