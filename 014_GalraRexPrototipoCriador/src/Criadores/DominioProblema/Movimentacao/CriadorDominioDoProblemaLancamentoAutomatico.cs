/*
 * A single static factory that returns whatever the inherited generic Crie creates for
 * ILancamentoAutomatico, so callers depend only on the interface.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.DominioProblema.Movimentacao
{
    public class CriadorDominioDoProblemaLancamentoAutomatico : CriadorAbstrato
    {
        public static ILancamentoAutomatico CrieLancamentoAutomatico()
        {
            return Crie<ILancamentoAutomatico>();
        }
    }
}
