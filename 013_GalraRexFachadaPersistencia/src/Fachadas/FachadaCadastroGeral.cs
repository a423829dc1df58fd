/*
 * Exposes create, edit and delete operations for seven registry types: Endereco, ContaContabil,
 * CentroCusto, Bemimobilizado, UtilizacaoBem, EstruturaResultados and ConfiguracaoImpressao. Each
 * operation goes to the matching mapper class unchanged. Every method builds a fresh mapper, makes
 * exactly one call and returns that mapper's Retorno as it is. Because of this the facade keeps no
 * state and its methods can be called in any order. FachadaConsultaCadastroGeral reads these
 * records through the same mapper types.
 */
using JalteTia.DominioProblema;
using GalraRex.DominioProblema.Cadastros;
using GalraRex.DominioProblema.Cadastros.BensImobilizados;
using GalraRex.DominioProblema.Cadastros.EstruturasResultados;
using GalraRex.FachadaPersistencia.Mapeadores.Cadastros;
using GalraRex.FachadaPersistencia.Mapeadores.Cadastros.BensImobilizados;
using GalraRex.FachadaPersistencia.Mapeadores.Cadastros.EstruturasResultados;


namespace GalraRex.FachadaPersistencia.Fachadas
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of calls. Nothing from one call carries
    /// into the next.
    /// </summary>
    public class FachadaCadastroGeral
    {
        #region "Métodos Endereco"
        public Retorno CriarEndereco(GalraRex.DominioProblema.Cadastros.Endereco objeto)
        {
            return new MapeadorEndereco().Criar(objeto);
        }
        public Retorno EditarEndereco(Endereco objeto)
        {
            return new MapeadorEndereco().Editar(objeto);
        }
        /// <summary>
        /// Deletion goes by the numeric key alone, not the object. The outcome reaches the caller
        /// only through the returned Retorno, since nothing here throws or checks it.
        /// </summary>
        public Retorno DestruirEndereco(long codigo)
        {
            return new MapeadorEndereco().Destruir(codigo);
        }
        #endregion

        #region "Métodos ContaContabil"
        public Retorno CriarContaContabil(ContaContabil objeto)
        {
            return new MapeadorContaContabil().Criar(objeto);
        }
        public Retorno EditarContaContabil(ContaContabil objeto)
        {
            return new MapeadorContaContabil().Editar(objeto);
        }
        /// <summary>
        /// Unlike every other Destruir method in this class, ContaContabil is deleted by a string
        /// key. This matches the string overload of ObterContaContabil in the consulta facade.
        /// </summary>
        public Retorno DestruirContaContabil(string codigo)
        {
            return new MapeadorContaContabil().Destruir(codigo);
        }
        #endregion

        #region "Métodos CentroCusto"
        public Retorno CriarCentroCusto(CentroCusto objeto)
        {
            return new MapeadorCentroCusto().Criar(objeto);
        }
        public Retorno EditarCentroCusto(CentroCusto objeto)
        {
            return new MapeadorCentroCusto().Editar(objeto);
        }
        public Retorno DestruirCentroCusto(long codigo)
        {
            return new MapeadorCentroCusto().Destruir(codigo);
        }
        #endregion

        #region "Métodos Bem Imobilizado"
        /// <summary>
        /// The domain type is spelled Bemimobilizado with a lower-case i, while the methods and
        /// mapper here spell BemImobilizado.
        /// </summary>
        public Retorno CriarBemImobilizado(Bemimobilizado objeto)
        {
            return new MapeadorBemImobilizado().Criar(objeto);
        }
        public Retorno EditarBemImobilizado(Bemimobilizado objeto)
        {
            return new MapeadorBemImobilizado().Editar(objeto);
        }
        public Retorno DestruirBemImobilizado(long codigo)
        {
            return new MapeadorBemImobilizado().Destruir(codigo);
        }
        #endregion

        #region "Métodos Utilização do bem"
        public Retorno CriarUtilizacaoBem(UtilizacaoBem objeto)
        {
            return new MapeadorUtilizacaoBem().Criar(objeto);
        }
        public Retorno EditarUtilizacaoBem(UtilizacaoBem objeto)
        {
            return new MapeadorUtilizacaoBem().Editar(objeto);
        }
        public Retorno DestruirUtilizacaoBem(long codigo)
        {
            return new MapeadorUtilizacaoBem().Destruir(codigo);
        }
        #endregion

        #region "Métodos Estruturas de Resultados"
        /// <summary>
        /// The mapper name is plural, MapeadorEstruturasResultados, though each call handles a
        /// single EstruturaResultados.
        /// </summary>
        public Retorno CriarEstruturaResultados(EstruturaResultados objeto)
        {
            return new MapeadorEstruturasResultados().Criar(objeto);
        }
        public Retorno EditarEstruturaResultados(EstruturaResultados objeto)
        {
            return new MapeadorEstruturasResultados().Editar(objeto);
        }
        public Retorno DestruirEstruturaResultados(long codigo)
        {
            return new MapeadorEstruturasResultados().Destruir(codigo);
        }
        #endregion

        #region "Métodos Configuração de Impressão"
        public Retorno CriarConfiguracaoImpressao(ConfiguracaoImpressao objeto)
        {
            return new MapeadorConfiguracaoImpressao().Criar(objeto);
        }
        public Retorno EditarConfiguracaoImpressao(ConfiguracaoImpressao objeto)
        {
            return new MapeadorConfiguracaoImpressao().Editar(objeto);
        }
        public Retorno DestruirConfiguracaoImpressao(long codigo)
        {
            return new MapeadorConfiguracaoImpressao().Destruir(codigo);
        }
        #endregion
    }
}
