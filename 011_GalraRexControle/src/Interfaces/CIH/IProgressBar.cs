/*
 * Progress screen whose bar value and description are write-only.
 */
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Interfaces.CIH
{
    public interface IProgressBar : ITela
    {
        int BarraProgress { set; }
        string DescProgress { set; }
    }
}
