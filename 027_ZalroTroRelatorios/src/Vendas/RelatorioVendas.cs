/*
 * Prints sales documents. The two thermal methods share DTOPedido input and differ only in their
 * layout file. Each either prints without a dialog to the named printer or opens a modal preview.
 * The stock-address sales report always opens a modal preview.
 */
using GalraRex.DominioProblema.Movimentacao;
using GalraRex.DominioProblema.DTO;
using GalraRex.DominioProblema.Relatorios.EnderecoEstoque;

namespace ZalroTro.Relatorios.Vendas
{
    public class RelatorioVendas : RelatorioBase
    {
        public void ImpressaoPedidoTermica(DTOPedido objeto, string impressora, bool imprimirDireto)
        {
            this.Relatorio = new FastReport.Report();

            DTOPedido[] vetor = new DTOPedido[] { objeto };
            this.Relatorio.RegisterData(vetor, objeto.GetType().Name, 20);
            this.Relatorio.GetDataSource(objeto.GetType().Name).Enabled = true;
            this.Relatorio.Load(ObtenhaDiretorio(this.GetType().Namespace) + "PedidoIT.frx");
            if (imprimirDireto)
            {
                // With the dialog off, output goes to impressora with no confirmation.
                // ImpressaoSeparacaoTermica makes the same choice.
                this.Imprimir(false, impressora);
            }
            else
            {
                // This overload turns the print dialog on before a modal preview, so printing from
                // the preview asks for a printer.
                this.Visualizar(false, impressora, true);
            }
        }

        public void ImpressaoSeparacaoTermica(DTOPedido objeto, string impressora, bool imprimirDireto)
        {
            this.Relatorio = new FastReport.Report();

            DTOPedido[] vetor = new DTOPedido[] { objeto };
            this.Relatorio.RegisterData(vetor, objeto.GetType().Name, 20);
            this.Relatorio.GetDataSource(objeto.GetType().Name).Enabled = true;
            this.Relatorio.Load(ObtenhaDiretorio(this.GetType().Namespace) + "SeparacaoIT.frx");
            if (imprimirDireto)
            {
                this.Imprimir(false, impressora);
            }
            else
            {
                this.Visualizar(false, impressora, true);
            }
        }

        public void ImprimirVendasPorEnderecoEstoque(ImpressaoVendasPorEnderecoEstoque impressao)
        {
            Relatorio = new FastReport.Report();

            var vetor = new ImpressaoVendasPorEnderecoEstoque[] { impressao };
            // The object is registered under the runtime type name of impressao, so the
            // VendasPorEnderecoEstoque layout must refer to that name.
            Relatorio.RegisterData(vetor, impressao.GetType().Name, 20);
            Relatorio.GetDataSource(impressao.GetType().Name).Enabled = true;
            Relatorio.Load(ObtenhaDiretorio(GetType().Namespace) + "VendasPorEnderecoEstoque.frx");

            Visualizar();
        }
    }
}
