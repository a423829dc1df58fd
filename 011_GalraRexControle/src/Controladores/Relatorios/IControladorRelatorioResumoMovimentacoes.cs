/*
 * Movements are added one at a time, and the print call takes its date range as two strings rather
 * than DateTime values.
 */
using GalraRex.DominioProblema.Relatorios.ResumoMovimentacoes;

namespace GalraRex.Controle.Controladores.Relatorios
{
    public interface IControladorRelatorioResumoMovimentacoes
    {
        void AdicionarMovimento(IResumoMovimentacaoInterop movimento);

        void ImprimirResumoMovimentacoesInterop(string dataInicial, string dataFinal);
    }
}
