/*
 * Static factory that obtains the IFachadaEstado facade by passing its interface type to the
 * inherited Crie<T>.
 */
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Utilitarios.Criadores;

namespace DradaRix.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaEstado : CriadorAbstrato
    {
        public static IFachadaEstado CrieFachadaEstado()
        {
            return Crie<IFachadaEstado>();
        }
    }
}
