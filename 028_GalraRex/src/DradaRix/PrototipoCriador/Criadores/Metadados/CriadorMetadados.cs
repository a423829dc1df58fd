using DradaRix.PrototipoCriador.Interfaces.Metadados;
using JalteTia.Utilitarios.Criadores;

namespace DradaRix.PrototipoCriador.Criadores.Metadados
{
    /// <summary>
    /// Each method resolves its interface through CriadorAbstrato.Crie, so the concrete type comes
    /// from the mapping that the base class uses, not from this class.
    /// </summary>
    public class CriadorMetadados : CriadorAbstrato
    {
        /// <summary>
        /// Metodo static que cria o metadado de <see cref="IMetadadoEmpresa"/> através do <see cref="CriadorAbstrato"/>
        /// </summary>
        /// <returns><see cref="IMetadadoEmpresa"/></returns>
        public static IMetadadoEmpresa CrieMetadadoEmpresa()
        {
            return Crie<IMetadadoEmpresa>();
        }

        /// <summary>
        /// Metodo static que cria o metadado de <see cref="IMetadadoCidade"/> através do <see cref="CriadorAbstrato"/>
        /// </summary>
        /// <returns><see cref="IMetadadoCidade"/></returns>
        public static IMetadadoCidade CrieMetadadoCidade()
        {
            return Crie<IMetadadoCidade>();
        }
    }
}
