/*
 * Static entry points that return domain objects by interface type: company, city, SPED settings,
 * accountant data and extended company. Each one delegates to the inherited generic Crie of
 * CriadorAbstrato, and only CrieDadosContabilista forwards an argument, the document type.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using SPED.PrototipoCriador.Interfaces.DominioProblema;
using SPED.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Utilitarios.Criadores;
using BRIREVAN.Enumeradores;
using BRIREVAN.InterfacesNegocio;

namespace SPED.PrototipoCriador.Criadores.DominioProblema
{
    public class CriadorConceitosDominioProblema : CriadorAbstrato
    {
        /// <summary>
        /// The new modifier marks this as hiding an inherited member of the same name, so callers
        /// going through CriadorAbstrato reach the base member, not this one.
        /// </summary>
        public new static IEmpresa CrieEmpresa()
        {
            return Crie<IEmpresa>();
        }

        public new static ICidade CrieCidade()
        {
            return Crie<ICidade>();
        }

        public static ISPED CrieSped()
        {
            return Crie<ISPED>();
        }

        public static IDadosContabilista CrieDadosContabilista(EnumeradorTipoDocumento tipoDocumento)
        {
            return Crie<IDadosContabilista>(tipoDocumento);
        }

        public static IEmpresaExtendida CrieEmpresaExtendida()
        {
            return Crie<IEmpresaExtendida>();
        }
    }
}
