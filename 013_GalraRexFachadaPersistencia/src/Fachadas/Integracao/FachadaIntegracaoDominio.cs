using JalteTia.DominioProblema;
using JalteTia.Anotadores.DominioProblema;
using GalraRex.DominioProblema.Integracao;
using GalraRex.FachadaPersistencia.Mapeadores.Integracao;

namespace GalraRex.FachadaPersistencia.Fachadas.Integracao
{
    /// <summary>
    /// Fachada de Integração de dominio
    /// </summary>
    public class FachadaIntegracaoDominio
    {
        #region Atributos

        /// <summary>
        /// Mapeador da Interação Dominio
        /// </summary>
        private MapeadorIntegracaoDominio Mapeador;

        #endregion Atributos    

        #region Construtores

        /// <summary>
        /// Construtor da FachadaIntegracaoDominio
        /// </summary>
        public FachadaIntegracaoDominio()
        {
            // One mapper is created per facade instance and reused by every method on it, unlike
            // the logistics facades, which build one per call.
            this.Mapeador = new MapeadorIntegracaoDominio();
        }

        #endregion Construtores

        #region Métodos

        /// <summary>
        /// Método que cria uma Integração
        /// </summary>
        /// <param name="objeto">Integração Modelo</param>
        /// <returns>Retorna orejeto de integração</returns>
        public Retorno Criar(IntegracaoDominio objeto)
        {
            // Outcome comes back as a Retorno instead of an exception or bool, so callers must
            // inspect it.
            return Mapeador.Criar(objeto);
        }

        /// <summary>
        /// Método que editar a integração
        /// </summary>
        /// <param name="objeto">Integração a ser alterada</param>
        /// <returns>Retorna true caso a alteração tenha sido concluida</returns>
        public Retorno Editar(IntegracaoDominio objeto)
        {
            // Editing also returns a Retorno, so success must be read from it rather than assumed.
            return Mapeador.Editar(objeto);
        }

        /// <summary>
        /// Atualiza apenas o numero sequencial da integração 
        /// </summary>
        /// <param name="codigoEmpresa">Codigo da empresa</param>
        public Retorno AtualizarNumeroSequencial(long codigoEmpresa, long numeroSequencial)
        {
            // Only the sequence number for the given company is changed; the rest of the
            // integration record is not sent.
            return Mapeador.AtualizarNumeroSequencial(codigoEmpresa, numeroSequencial);
        }

        /// <summary>
        /// Método que busca o CNPJ do emissor.
        /// </summary>
        /// <param name="codigoEmpresa">Código da empresa</param>
        public string ObtenhaCnpjEmissor(long codigoEmpresa)
        {
            // The issuer's CNPJ is looked up by company code through the same mapper.
            return Mapeador.ObtenhaCnpjEmissor(codigoEmpresa);
        }
        #endregion
    
        #region ObterIntegracaoDominioPorEmpresa

        /// <summary>
        /// Obtém a integração por empresa
        /// </summary>
        /// <param name="codigoEmpresa">Código da empresa da integração</param>
        /// <returns>Integração que será obtida</returns>
        public IntegracaoDominio ObterIntegracaoDominioPorEmpresa(long codigoEmpresa)
        {
            // Each company has its own integration settings, fetched by company code.
            return Mapeador.ObterIntegracaoDominioPorEmpresa(codigoEmpresa);
        }
        #endregion
    }
}
