/*
 * Static factory for IFachadaCredencial, whose parameterless Crie() sits beside the inherited
 * generic Crie<T> and calls it with the interface type.
 */
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Utilitarios.Criadores;

namespace DradaRix.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaCredencial : CriadorAbstrato
    {
        public static IFachadaCredencial Crie()
        {
            return Crie<IFachadaCredencial>();
        }
    }
}
