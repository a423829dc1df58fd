/*
 * Prints the chart-of-accounts layout for one ImpressaoPlanoContas. The object is wrapped in a
 * one-element array and registered as a data source, then the layout is loaded from this
 * namespace's folder and shown modally.
 */
using GalraRex.DominioProblema.Relatorios;

namespace ZalroTro.Relatorios.Cadastros
{
    public class RelatorioCadastros : RelatorioBase
    {
        public void ImprimirPlanoContas(ImpressaoPlanoContas objeto)
        {
            this.Relatorio = new FastReport.Report();

            ImpressaoPlanoContas[] vetor = new ImpressaoPlanoContas[1]
            { objeto };
            this.Relatorio.RegisterData(vetor, objeto.GetType().Name, 20);
            this.Relatorio.GetDataSource(objeto.GetType().Name).Enabled = true;
            Relatorio.Load(ObtenhaDiretorio(GetType().Namespace) + "RelatorioPlanoContas.frx");
            this.Visualizar();
        }
    }
}
