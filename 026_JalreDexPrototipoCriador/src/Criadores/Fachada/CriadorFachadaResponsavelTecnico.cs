/*
 * Single static shortcut that forwards the technical-lead façade interface to the inherited
 * generic Crie and returns whatever it yields.
 */
using JalteTia.Utilitarios.Criadores;
using JalreDex.PrototipoCriador.Interfaces.Fachada;

namespace JalreDex.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaResponsavelTecnico : CriadorAbstrato
    {
        public static IFachadaResponsavelTecnico CrieFachadaResponsavelTecnico()
        {
            return Crie<IFachadaResponsavelTecnico>();
        }

    }
}
