/*
 * Exposes a static factory for the IActPesquisaPeriodo action that only forwards to the generic
 * Crie<T> inherited from CriadorAbstrato.
 */
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Utilitarios.Criadores;
using JalreDex.PrototipoCriador.Interfaces.Acoes;

namespace JalreDex.PrototipoCriador.Criadores.Acoes
{
    public class CriadorAcoes : CriadorAbstrato
    {
        #region Metodos Criacao
        public static IActPesquisaPeriodo CrieActPesquisaPeriodo()
        {
            return Crie<IActPesquisaPeriodo>();
        }
        #endregion
    }
}
