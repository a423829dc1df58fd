/*
 * Abstract strategy that supplies a field formatter for a layout format code, along with a
 * separator delegate.
 */
using static BRIREVAN.Formatacao.DelagateFromatacao;

namespace BRIREVAN.Ajudantes.Estrategias
{
    public abstract class EstrategiaDeDefinicaoFormatador
    {
        public abstract DelegateFormatador ObtenhaFormatador(string formato);
        public abstract DelegateSeparador ObtenhaSeparador();
    }
}
