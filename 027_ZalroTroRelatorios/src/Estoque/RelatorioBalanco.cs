/*
 * Prints stock balance reports. All six methods take an ImpressaoBalanco, register it under the
 * same data source name and show a modal preview. Detailed, summary, by-address and
 * product-movement output differ only in which layout file is loaded from the Estoque folder. Each
 * call replaces the inherited Relatorio, so a later Imprimir or ExportarPdf acts on the most
 * recent report.
 */
using GalraRex.DominioProblema.Estoque.Relatorios;

namespace ZalroTro.Relatorios.Estoque
{
    public class RelatorioBalanco : RelatorioBase
    {
        public void ImprimirBalanco(ImpressaoBalanco objeto)
        {
            this.Relatorio = new FastReport.Report();

            // The report engine takes an enumerable source, so the single object becomes a one-row
            // table.
            ImpressaoBalanco[] vetor = new ImpressaoBalanco[] { objeto };
            this.Relatorio.RegisterData(vetor, objeto.GetType().Name, 20);
            // Enabling the registered source makes it available to the layout, whose .frx must
            // refer to this same type name.
            this.Relatorio.GetDataSource(objeto.GetType().Name).Enabled = true;
            // ObtenhaDiretorio maps ZalroTro.Relatorios.Estoque to a Relatorios\Estoque\ folder
            // ending in a backslash, so the file name is appended directly.
            Relatorio.Load(ObtenhaDiretorio(GetType().Namespace) + "RelatorioBalanco.frx");
            this.Visualizar();
        }

        public void ImprimirBalancoSintetico(ImpressaoBalanco objeto)
        {
            this.Relatorio = new FastReport.Report();

            ImpressaoBalanco[] vetor = new ImpressaoBalanco[] { objeto };
            this.Relatorio.RegisterData(vetor, objeto.GetType().Name, 20);
            this.Relatorio.GetDataSource(objeto.GetType().Name).Enabled = true;
            Relatorio.Load(ObtenhaDiretorio(GetType().Namespace) + "RelatorioBalancoSintetico.frx");
            this.Visualizar();
        }

        public void ImprimirBalancoEndereco(ImpressaoBalanco objeto)
        {
            this.Relatorio = new FastReport.Report();

            ImpressaoBalanco[] vetor = new ImpressaoBalanco[] { objeto };
            this.Relatorio.RegisterData(vetor, objeto.GetType().Name, 20);
            this.Relatorio.GetDataSource(objeto.GetType().Name).Enabled = true;
            Relatorio.Load(ObtenhaDiretorio(GetType().Namespace) + "RelatorioBalancoEndereco.frx");
            this.Visualizar();
        }

        public void ImprimirBalancoEnderecoSintetico(ImpressaoBalanco objeto)
        {
            this.Relatorio = new FastReport.Report();

            ImpressaoBalanco[] vetor = new ImpressaoBalanco[] { objeto };
            this.Relatorio.RegisterData(vetor, objeto.GetType().Name, 20);
            this.Relatorio.GetDataSource(objeto.GetType().Name).Enabled = true;
            Relatorio.Load(ObtenhaDiretorio(GetType().Namespace) + "RelatorioBalancoEnderecoSintetico.frx");
            this.Visualizar();
        }

        /// <summary>
        /// Takes the same ImpressaoBalanco input as the balance reports, so the movement layout
        /// reads its data from that type's fields.
        /// </summary>
        public void ImprimirMovimentacaoProduto(ImpressaoBalanco objeto)
        {
            this.Relatorio = new FastReport.Report();

            ImpressaoBalanco[] vetor = new ImpressaoBalanco[] { objeto };
            this.Relatorio.RegisterData(vetor, objeto.GetType().Name, 20);
            this.Relatorio.GetDataSource(objeto.GetType().Name).Enabled = true;
            Relatorio.Load(ObtenhaDiretorio(GetType().Namespace) + "RelatorioMovimentacaoProduto.frx");
            this.Visualizar();
        }

        public void ImprimirBalancos(ImpressaoBalanco objeto)
        {
            this.Relatorio = new FastReport.Report();

            ImpressaoBalanco[] vetor = new ImpressaoBalanco[] { objeto };
            this.Relatorio.RegisterData(vetor, objeto.GetType().Name, 20);
            this.Relatorio.GetDataSource(objeto.GetType().Name).Enabled = true;
            Relatorio.Load(ObtenhaDiretorio(GetType().Namespace) + "RelatorioBalancos.frx");
            this.Visualizar();
        }
    }
}
