/*
 * Returns an IServicoGrade from the inherited Crie<T>, passing no arguments and setting no
 * properties afterwards.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.DominioProblema
{
    public class CriadorServico : CriadorAbstrato
    {
        public static IServicoGrade CrieServicoGrade()
        {
            return Crie<IServicoGrade>();
        }
    }
}
