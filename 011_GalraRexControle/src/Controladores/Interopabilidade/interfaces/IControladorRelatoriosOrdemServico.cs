/*
 * Declares thermal print operations for a service order and for its separation, separation
 * reversal and separation change. Each takes the flags mostraBens, mostrarDefeitos and
 * mostrarRazoes, a printer name, whether to print directly, and the sale and stock decimal places
 * passed as strings. The service-order print takes its sequence as a string, while the separation
 * prints take a long and a title.
 */
using GalraRex.DominioProblema.Movimentacao;
namespace GalraRex.Controle.Controladores.Interopabilidade.interfaces
{
    public interface IControladorRelatoriosOrdemServico
    {
        void ImpressaoOrdemServicoTermica(string sequencia, bool mostraBens, bool mostrarDefeitos, bool mostrarRazoes, string impressora, bool imprimirDireto, string casasDecimaisVenda, string casasDecimaisEstoque);

        void ImpressaoSeparacaoTermica(long sequencia, bool mostraBens, bool mostrarDefeitos, bool mostrarRazoes, string impressora, bool imprimirDireto, string titulo, string casasDecimaisVenda, string casasDecimaisEstoque);

        void ImpressaoEstornoSeparacaoTermica(long sequencia, bool mostraBens, bool mostrarDefeitos, bool mostrarRazoes, string impressora, bool imprimirDireto, string titulo, string casasDecimaisVenda, string casasDecimaisEstoque);

        void ImpressaoAlteracaoSeparacaoTermica(long sequencia, bool mostraBens, bool mostrarDefeitos, bool mostrarRazoes, string impressora, bool imprimirDireto, string titulo, string casasDecimaisVenda, string casasDecimaisEstoque);
    }
}
