/*
 * The parameterless static Crie returns what the inherited generic Crie builds for
 * INotaFiscalEletronica; the explicit type argument makes the inner call pick the generic
 * overload.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.DominioProblema.Movimentacao
{
    public class CriadorNotaFiscalEletronica : CriadorAbstrato
    {
        public static INotaFiscalEletronica Crie()
        {
            return Crie<INotaFiscalEletronica>();
        }
    }
}
