/*
 * Provides static factories for the prescription types, each forwarding to the inherited Crie<T>.
 */
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Utilitarios.Criadores;

namespace JalreDex.PrototipoCriador.Criadores.DominioProblema
{
    public class CriadorPrescricao : CriadorAbstrato
    {
        #region Metodos Criacao
        public static IDefinicaoOcular CrieDefinicaoOcular()
        {
            return Crie<IDefinicaoOcular>();
        }
        public static IPosicaoOcular CriePosicaoOcular()
        {
            return Crie<IPosicaoOcular>();
        }
        /// <summary>
        /// Only creates the IPrescricao, and these methods link nothing. A far-and-near
        /// prescription also needs two CriePosicaoOcular results for Longe and Perto, plus four
        /// CrieDefinicaoOcular results for their eyes.
        /// </summary>
        public static IPrescricao CriePrescricao()
        {
            return Crie<IPrescricao>();
        }
        public static IAcuidadeVisual CrieAcuidadeVisual()
        {
            return Crie<IAcuidadeVisual>();
        }
        #endregion
    }
}
