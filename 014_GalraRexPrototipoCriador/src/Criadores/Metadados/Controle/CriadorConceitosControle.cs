using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Controles;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.Metadados.Controle {
    /// <summary>
    /// Criador responsável por criar conceitos de Controles
    /// </summary>
    public class CriadorConceitosControle : CriadorAbstrato {
        /// <summary>
        /// Delegates to the inherited Crie, which resolves the concrete ICampoAutoComplete type.
        /// </summary>
        public static ICampoAutoComplete CrieCampoAutoComplete() {
            return Crie<ICampoAutoComplete>();
        }
    }
}
