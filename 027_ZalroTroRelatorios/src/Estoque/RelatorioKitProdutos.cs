/*
 * Prints a product kit for one ImpressaoKitProdutos. It registers the object as a one-row data
 * source named after its runtime type, then loads KitProdutos.frx from the Estoque layout folder
 * and shows a modal preview.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.DominioProblema.Relatorios;
using GalraRex.DominioProblema.Movimentacao;

namespace ZalroTro.Relatorios.Estoque
{
    public class RelatorioKitProdutos : RelatorioBase
    {
        public void ImprimirKitProduto(ImpressaoKitProdutos objeto)
        {
            this.Relatorio = new FastReport.Report();

            ImpressaoKitProdutos[] vetor = new ImpressaoKitProdutos[] { objeto };
            this.Relatorio.RegisterData(vetor, objeto.GetType().Name, 20);
            this.Relatorio.GetDataSource(objeto.GetType().Name).Enabled = true;
            Relatorio.Load(ObtenhaDiretorio(GetType().Namespace) + "KitProdutos.frx");

            this.Visualizar();
        }
    }
}
