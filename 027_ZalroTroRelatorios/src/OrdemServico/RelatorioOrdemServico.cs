/*
 * Prints service-order slips for thermal printers, either straight to a named printer or through a
 * modal preview. Both methods wrap one object in an array and register it under its runtime type
 * name. They then load their layout from the OrdemServico folder before choosing the output path.
 */
using GalraRex.DominioProblema.Movimentacao;

namespace ZalroTro.Relatorios.OrdemServico
{
    public class RelatorioOrdemServico : RelatorioBase
    {
        public void ImpressaoOrdemServicoTermica(GalraRex.DominioProblema.Movimentacao.OrdemServico objeto, string impressora, bool imprimirDireto)
        {
            this.Relatorio = new FastReport.Report();

            // The type is fully qualified because, inside namespace
            // ZalroTro.Relatorios.OrdemServico, the simple name OrdemServico resolves to that
            // namespace rather than to the class.
            GalraRex.DominioProblema.Movimentacao.OrdemServico[] vetor = new GalraRex.DominioProblema.Movimentacao.OrdemServico[] { objeto };
            this.Relatorio.RegisterData(vetor, objeto.GetType().Name, 20);
            this.Relatorio.GetDataSource(objeto.GetType().Name).Enabled = true;
            this.Relatorio.Load(ObtenhaDiretorio(this.GetType().Namespace) + "OrdemServicoT.frx");
            if (imprimirDireto)
            {
                // Passing false turns off the print dialog, so output goes to the printer named in
                // impressora without user confirmation.
                this.Imprimir(false, impressora);
            }
            else
            {
                this.Visualizar();
            }
        }

        public void ImpressaoSeparacaoOSTermica(GalraRex.DominioProblema.Relatorios.ImpressaoOSTermica objeto, string impressora, bool imprimirDireto)
        {
            this.Relatorio = new FastReport.Report();

            GalraRex.DominioProblema.Relatorios.ImpressaoOSTermica[] vetor = new GalraRex.DominioProblema.Relatorios.ImpressaoOSTermica[] { objeto };
            this.Relatorio.RegisterData(vetor, objeto.GetType().Name, 20);
            this.Relatorio.GetDataSource(objeto.GetType().Name).Enabled = true;
            this.Relatorio.Load(ObtenhaDiretorio(this.GetType().Namespace) + "SeparacaoOS.frx");
            if (imprimirDireto)
            {
                this.Imprimir(false, impressora);
            }
            else
            {
                this.Visualizar();
            }
        }
    }
}
