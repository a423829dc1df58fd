/*
 * A single argument-free static factory that gets an IFolhaCarne from the inherited generic Crie,
 * so callers never name a concrete sheet class.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.Metadados.Financeiro {
    /// <summary>
    /// Criador responsável por criar conceitos de Carne
    /// </summary>
    public class CriadorConceitoCarne : CriadorAbstrato {
        public static IFolhaCarne CrieFolhaCarne() {
            return Crie<IFolhaCarne>();
        }

    }
}
