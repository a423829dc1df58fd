/*
 * Contract for a strategy that maps a format code to a field formatter and supplies the separator.
 */
using static BRIREVAN.Formatacao.DelagateFromatacao;

namespace BRIREVAN.Interfaces
{
    public interface IEstrategiaDefinicaoFormatador
    {
        DelegateFormatador ObtenhaFormatador(string formato);
        DelegateSeparador ObtenhaSeparador();
    }
}
