/*
 * Resolves IEstrategiaAutorizacao through CriadorAbstrato.Crie each time it is called. Principal
 * calls it for every authorization, password and visibility query.
 */
using JalteTia.Utilitarios.Criadores;
using JalteTia.Seguranca.Interfaces;

namespace JalteTia.Seguranca.Criadores
{
    public class CriadorAutorizacao : CriadorAbstrato
    {
        private static IEstrategiaAutorizacao _EstrategiaAutorizacao;

        public static IEstrategiaAutorizacao CrieEstrategia() {
            return CriadorAbstrato.Crie<IEstrategiaAutorizacao>();
        }

        internal static void MudeEstrategia(IEstrategiaAutorizacao EstrategiaAutorizacao) {
            CriadorAutorizacao._EstrategiaAutorizacao = EstrategiaAutorizacao;
        }

    }
}
