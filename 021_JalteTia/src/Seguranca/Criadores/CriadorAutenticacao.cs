/*
 * Supplies the authentication strategy by asking the generic CriadorAbstrato.Crie for an
 * IEstrategiaAutenticacao on each call. Principal uses it to end a session.
 */
using JalteTia.Utilitarios.Criadores;
using JalteTia.Seguranca.Interfaces;

namespace JalteTia.Seguranca.Criadores
{
    public class CriadorAutenticacao : CriadorAbstrato
    {
        private static IEstrategiaAutenticacao _estrategiaAutenticacao;

        public static IEstrategiaAutenticacao CrieEstrategia()
        {
            return CriadorAbstrato.Crie<IEstrategiaAutenticacao>();
        }

        internal static void MudeEstrategia(IEstrategiaAutenticacao EstrategiaAutenticacao) {
            CriadorAutenticacao._estrategiaAutenticacao = EstrategiaAutenticacao;
        }
    }
}
