using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.Metadados.Papel {
    /// <summary>
    /// Criador responsável por criar conceitos de cliente
    /// </summary>
    public class CriadorClienteLegado : CriadorAbstrato {
        /// <summary>
        /// Delegates to the inherited Crie, which resolves the concrete IClienteLegado type.
        /// </summary>
        public static IClienteLegado Crie() {
            return Crie<IClienteLegado>();
        }
    }
}
