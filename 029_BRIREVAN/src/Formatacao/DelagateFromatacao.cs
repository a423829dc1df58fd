/*
 * Holds the delegate types for rendering a field value and for supplying a separator.
 */
using BRIREVAN.InterfacesNegocio;

namespace BRIREVAN.Formatacao
{
    public class DelagateFromatacao
    {
        public delegate string DelegateFormatador(IValorCampo valor);
        public delegate string DelegateSeparador();
    }
}
