/*
 * Prints accounting result reports: income statement, trial balance, password log and accounting
 * movement. Each method wraps its input in a one-element array registered under its runtime type
 * name, then picks a layout from the Resultados folder. Three of them choose between two files by
 * a flag on the input, and every one ends in a modal preview.
 */
using GalraRex.DominioProblema.Relatorios;
using GalraRex.DominioProblema.Relatorios.DRE;

namespace ZalroTro.Relatorios.Resultados
{
    public class RelatorioResultados : RelatorioBase
    {
        public void ImprimirDRE(ImpressaoRelatorioDRE objeto)
        {
            this.Relatorio = new FastReport.Report();

            ImpressaoRelatorioDRE[] vetor = new ImpressaoRelatorioDRE[] { objeto };
            this.Relatorio.RegisterData(vetor, objeto.GetType().Name, 20);
            this.Relatorio.GetDataSource(objeto.GetType().Name).Enabled = true;

            // Both layouts bind to the same ImpressaoRelatorioDRE data source, so only the file
            // differs.
            if (objeto.Paisagem)
                Relatorio.Load(ObtenhaDiretorio(GetType().Namespace) + "RelatorioDREPaisagem.frx");
            else
                Relatorio.Load(ObtenhaDiretorio(GetType().Namespace) + "RelatorioDRERetrato.frx");

            this.Visualizar();
        }

        public void ImprimirBalancete(ImpressaoRelatorioBalancete objeto)
        {
            this.Relatorio = new FastReport.Report();

            ImpressaoRelatorioBalancete[] vetor = new ImpressaoRelatorioBalancete[] { objeto };
            this.Relatorio.RegisterData(vetor, objeto.GetType().Name, 20);
            this.Relatorio.GetDataSource(objeto.GetType().Name).Enabled = true;

            // The file name is chosen first and then loaded in a single call, unlike in
            // ImprimirDRE. FormatoPaisagem true picks the Paisagem file.
            string relatorio;
            if (objeto.FormatoPaisagem)
                relatorio = "RelatorioBalancetePaisagem.frx";
            else
                relatorio = "RelatorioBalanceteRetrato.frx";

            Relatorio.Load(ObtenhaDiretorio(GetType().Namespace) + relatorio);

            this.Visualizar();
        }

        public void ImprimirLogDeSenhas(ImpressaoLogSenhas objeto)
        {
            this.Relatorio = new FastReport.Report();

            ImpressaoLogSenhas[] vetor = new ImpressaoLogSenhas[] { objeto };
            this.Relatorio.RegisterData(vetor, objeto.GetType().Name, 20);
            this.Relatorio.GetDataSource(objeto.GetType().Name).Enabled = true;

            // AgrupamentoGeral true loads the grouped layout. Both files use the
            // ImpressaoLogSenhas data source registered above.
            if (objeto.AgrupamentoGeral)
            {
                Relatorio.Load(ObtenhaDiretorio(GetType().Namespace) + "RelatorioLogSenhasAgrupado.frx");
            }
            else
            {
                Relatorio.Load(ObtenhaDiretorio(GetType().Namespace) + "RelatorioLogSenhas.frx");
            }

            this.Visualizar();
        }

        public void ImprimirMovimentoContabil(ImpressaoMovimentoContabil objeto)
        {
            this.Relatorio = new FastReport.Report();

            ImpressaoMovimentoContabil[] vetor = new ImpressaoMovimentoContabil[] { objeto };
            this.Relatorio.RegisterData(vetor, objeto.GetType().Name, 20);
            this.Relatorio.GetDataSource(objeto.GetType().Name).Enabled = true;

            // Loaded with no variant choice; the file is looked up in the Resultados layout folder
            // built by ObtenhaDiretorio.
            Relatorio.Load(ObtenhaDiretorio(GetType().Namespace) + "RelatorioMovimentacaoContabil.frx");

            this.Visualizar();

        }
    }
}
