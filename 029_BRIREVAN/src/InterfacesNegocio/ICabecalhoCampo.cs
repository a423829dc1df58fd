/*
 * Header data describing one layout field: its number and format, its size, start and end
 * positions, decimal places, input and output requirement, and the formatter delegate used to
 * render its value.
 */
using static BRIREVAN.Formatacao.DelagateFromatacao;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.Enumeradores.DominioProblema;

namespace BRIREVAN.InterfacesNegocio
{
    public interface ICabecalhoCampo :ICabecalhoInformacao
    {
        int Numero { get; set; }
        EnumeradorFormato Formato { get; set; }
        int Tamanho { get; set; }
        int PosicaoInicial { get; set; }
        int PosicaoFinal { get; set; }
        int CasasDecimais { get; set; }
        EnumeradorObrigatoriedade Entrada { get; set; }
        EnumeradorObrigatoriedade Saida { get; set; }
        DelegateFormatador Formatador { get; set; }
    }
}
