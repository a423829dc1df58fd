/*
 * Thin facade over two mappers, MapeadorSazonalidadeMetas and MapeadorMetaVendas, with matching
 * create, edit, destroy, single-record and query operations for each. Every method builds a new
 * mapper instance and returns its result untouched. No connection or state is therefore kept
 * between calls, and any validation or error reporting comes back in the mappers' Retorno values.
 */
using GalraRex.DominioProblema.Cadastros.MetasVendas;
using GalraRex.DominioProblema.Consultas;
using GalraRex.FachadaPersistencia;
using JalteTia.DominioProblema;
using GalraRex.FachadaPersistencia.Mapeadores.Cadastros.MetasVendas;

namespace GalraRex.FachadaPersistencia.Fachadas.Cadastros
{
    public class FachadaMetasVendas
    {
        #region ==============> COMANDOS

        /// <summary>
        /// Commands hand back the mapper's Retorno as it is, and nothing here throws or checks for
        /// failure, so callers must inspect the returned value themselves.
        /// </summary>
        public Retorno CriarSazonalidadeMetas(SazonalidadeMetas objeto)
        {
            return new MapeadorSazonalidadeMetas().Criar(objeto);
        }

        public Retorno CriarMetaVendas(MetaVendas objeto)
        {
            return new MapeadorMetaVendas().Criar(objeto);
        }
        
        public Retorno EditarSazonalidadeMetas(SazonalidadeMetas objeto)
        {
            return new MapeadorSazonalidadeMetas().Editar(objeto);
        }

        public Retorno EditarMetaVendas(MetaVendas objeto)
        {
            return new MapeadorMetaVendas().Editar(objeto);
        }

        public Retorno DestruirSazonalidadeMetas(long codigo)
        {
            return new MapeadorSazonalidadeMetas().Destruir(codigo);
        }

        public Retorno DestruirMetaVendas(long codigo)
        {
            return new MapeadorMetaVendas().Destruir(codigo);
        }
        #endregion

        #region ==============> CONSULTAS

        /// <summary>
        /// Query methods pass the numeric code or the ConsultaCadastros filter straight through, so
        /// ObterRegistro decides what an unknown code yields.
        /// </summary>
        public SazonalidadeMetas ObterSazonalidadeMetas(long codigo)
        {
            return new MapeadorSazonalidadeMetas().ObterRegistro(codigo);
        }
        public RetornoConsulta<SazonalidadeMetas> ObterSazonalidadesMetas(ConsultaCadastros consulta)
        {
            return new MapeadorSazonalidadeMetas().ObterRegistros(consulta);
        }

        public MetaVendas ObterMetaVendas(long codigo)
        {
            return new MapeadorMetaVendas().ObterRegistro(codigo);
        }
        public RetornoConsulta<MetaVendas> ObterMetasVendas(ConsultaCadastros consulta)
        {
            return new MapeadorMetaVendas().ObterRegistros(consulta);
        }
        #endregion
    }
}
