/*
 * Provides static factories for the traceability and service-order types. Each method only
 * forwards to the inherited generic Crie<T> with one interface type, so callers obtain these
 * objects without naming a concrete class.
 */
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Utilitarios.Criadores;

namespace JalreDex.PrototipoCriador.Criadores.DominioProblema
{
    public class CriadorConceitosRastreabilidade : CriadorAbstrato
    {
        #region Metodos Criacao
        public static IRastreabilidade CrieRastreabilidade()
        {
            return Crie<IRastreabilidade>();
        }

        public static IHistorico CrieHistorico()
        {
            return Crie<IHistorico>();
        }

        public static IOrdemServico CrieOrdemServico()
        {
            return Crie<IOrdemServico>();
        }

        public static IRegistroAviamentoReceituarioOptico CrieRegistroAviamentoReceituarioOptico()
        {
            return Crie<IRegistroAviamentoReceituarioOptico>();
        }

        public static IResponsavelTecnico CrieResponsavelTecnico()
        {
            return Crie<IResponsavelTecnico>();
        }

        /// <summary>
        /// Despite the CheckListOS name it returns IConferenciaOS, the type that
        /// IFachadaOrdemServicoPrescricao.AtualizarConferenciaOrdemServico takes as its chklist
        /// argument.
        /// </summary>
        public static IConferenciaOS CrieCheckListOS()
        {
            return Crie<IConferenciaOS>();
        }

        public static IPeriodoRegistroAviamento CriePeriodoRegistroAviamento()
        {
            return Crie<IPeriodoRegistroAviamento>();
        }
        #endregion
    }
}
