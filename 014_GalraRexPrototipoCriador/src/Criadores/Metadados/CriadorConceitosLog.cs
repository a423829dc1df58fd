/*
 * Returns an ILogSenha, a DominioProblema type rather than a facade, through the inherited generic
 * Crie with that interface type.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Autenticacao;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.Metadados
{
    public class CriadorConceitosLog : CriadorAbstrato
    {
        public static ILogSenha CrieLogSenha()
        {
            return Crie<ILogSenha>();
        }
    }
}
