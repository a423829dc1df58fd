/*
 * Creates, edits, deletes and reads the synchronisation records kept per company, and releases the
 * semaphore the mapper holds around synchronisation. Apart from the stub-like members, every
 * method builds a new MapeadorDadosSincronizacao and returns its answer unchanged, so ordering
 * between calls depends on the stored data alone.
 */
namespace ForcaDeVendas.FachadaPersistencia.Fachadas
{
    using ForcaDeVendas.DominioProblema.Dados;
    using ForcaDeVendas.DominioProblema.Entidades;
    using ForcaDeVendas.FachadaPersistencia.Mapeadores;

    using JalteTia.DominioProblema;

    public class FachadaDadosSincronizacao
    {
        #region DadosSincronizacao

        public bool EstahParalisado()
        {
            return false;
        }

        public Retorno CriarDadosSincronizacao(DadosSincronizacao objeto)
        {
            return new MapeadorDadosSincronizacao().Criar(objeto);
        }

        public Retorno EditarDadosSincronizacao(DadosSincronizacao objeto)
        {
            return new MapeadorDadosSincronizacao().Editar(objeto);
        }

        public Retorno DestruirDadosSincronizacao(long codigo)
        {
            return new MapeadorDadosSincronizacao().Destruir(codigo);
        }

        public bool DesbloquearSemaforo()
        {
            return new MapeadorDadosSincronizacao().DesbloquearSemaforo();
        }

        /// <summary>
        /// Previous and current synchronisation data are separate mapper queries for the same
        /// Empresa.
        /// </summary>
        public DadosSincronizacao ObtenhaDadosSincronizacaoAnterior(Empresa empresa)
        {
            return new MapeadorDadosSincronizacao().ObtenhaDadosSincronizacaoAnterior(empresa);
        }

        public DadosSincronizacao ObtenhaDadosSincronizacaoAtual(Empresa empresa)
        {
            return new MapeadorDadosSincronizacao().ObtenhaDadosSincronizacaoAtual(empresa);
        }

        /// <summary>
        /// Forwards to InsereDadosSincronizacaoAtual; nothing is returned, so the caller gets no
        /// Retorno and sees failure only as an exception.
        /// </summary>
        public void InsereDadosImportacaoAtual(Empresa empresa, DadosSincronizacao dadosSincronizacao)
        {
            new MapeadorDadosSincronizacao().InsereDadosSincronizacaoAtual(empresa, dadosSincronizacao);
        }

        public void LimparDados()
        {
        }
        #endregion

    }
}
