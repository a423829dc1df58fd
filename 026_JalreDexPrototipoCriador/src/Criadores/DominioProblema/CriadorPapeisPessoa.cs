/*
 * Static shortcuts for the interfaces of the roles a person or organisation plays. Each method
 * only forwards its interface type to the inherited generic Crie, so which object comes back is
 * decided there, not here.
 */
using JalteTia.Utilitarios.Criadores;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.PrototipoCriador.Criadores.DominioProblema
{
    public class CriadorPapeisPessoa : CriadorAbstrato
    {
        public static ILaboratorio CrieLaboratorio()
        {
            return Crie<ILaboratorio>();
        }

        public static IPaciente CriePaciente()
        {
            return Crie<IPaciente>();
        }

        public static IPrescritor CriePrescritor()
        {
            return Crie<IPrescritor>();
        }

        public static IClinica CrieClinica()
        {
            return Crie<IClinica>();
        }

        public static IResponsavelTecnico CrieResponsavelTecnico()
        {
            return Crie<IResponsavelTecnico>();
        }
    }
}
