/*
 * Static shortcuts for the traceability-related façades, each forwarding its interface type to the
 * inherited generic Crie.
 */
using JalteTia.Utilitarios.Criadores;
using JalreDex.PrototipoCriador.Interfaces.Fachada;

namespace JalreDex.PrototipoCriador.Criadores.Fachada
{
	public class CriadorFachadaRastreabilidade : CriadorAbstrato
	{
		public static IFachadaRastreabilidade CrieFachadaRastreabilidade()
		{
			return Crie<IFachadaRastreabilidade>();
		}

        public static IFachadaOrdemServicoPrescricao CrieFachadaOrdemServico()
        {
            return Crie<IFachadaOrdemServicoPrescricao>();
        }

        /// <summary>
        /// Requests the same interface as
        /// CriadorFachadaPeriodoRegistro.CrieFachadaPeriodoAviamento, so either entry point reaches
        /// the same Crie call.
        /// </summary>
        public static IFachadaPeriodoRegistroAviamento CrieFachadaRegistroAviamento()
		{
		    return Crie<IFachadaPeriodoRegistroAviamento>();
		}

	}
}
