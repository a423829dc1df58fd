/*
 * Static factory that obtains the IFachadaEmpresa facade by passing its interface type to the
 * inherited Crie<T>.
 */
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Utilitarios.Criadores;

namespace DradaRix.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaEmpresa : CriadorAbstrato
    {
        public static IFachadaEmpresa CrieFachadaEmpresa()
        {
            return Crie<IFachadaEmpresa>();
        }
    }
}
