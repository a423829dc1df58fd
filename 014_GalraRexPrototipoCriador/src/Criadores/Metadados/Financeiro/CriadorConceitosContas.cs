/*
 * Two static factories build an IContaReceber and an IContaPagar through the inherited generic
 * Crie. Both interfaces extend IConta, so either result can be used wherever an IConta is
 * expected.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.Metadados.Financeiro {
    /// <summary>
    /// Criador responsável por criar conceitos de Conta
    /// </summary>
    public class CriadorConceitosContas : CriadorAbstrato {
        public static IContaReceber CrieContaReceber() {
            return Crie<IContaReceber>();
        }
        public static IContaPagar CrieContaPagar() {
            return Crie<IContaPagar>();
        }
    }
}
