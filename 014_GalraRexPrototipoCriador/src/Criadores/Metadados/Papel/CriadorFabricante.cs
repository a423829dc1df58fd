using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.Metadados.Papel
{
    /// <summary>
    /// Criador responsável por criar conceitos de fabricante
    /// </summary>
    public class CriadorFabricante : CriadorAbstrato
    {
        /// <summary>
        /// Delegates to the inherited Crie, which resolves the concrete IFabricante type.
        /// </summary>
        public static IFabricante Crie()
        {
            return Crie<IFabricante>();
        }
    }
}
