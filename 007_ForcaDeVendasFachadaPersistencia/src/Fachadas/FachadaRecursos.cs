/*
 * Writes visit schedules and seller definitions, which FachadaConsultaGenerica reads. Each call
 * builds its own mapper and returns its Retorno or bool unchanged.
 */
namespace ForcaDeVendas.FachadaPersistencia.Fachadas
{
    using System.Collections.Generic;

    using ForcaDeVendas.DominioProblema.Mobilidade;
    using ForcaDeVendas.FachadaPersistencia.Mapeadores.Recursos;

    using JalteTia.DominioProblema;

    public class FachadaRecursos
    {
        #region AgendaVIsita


        public Retorno CriarAgendaVisita(AgendaVisita objeto)
        {
            return new MapeadorAgendaVisita().Criar(objeto);
        }

        public Retorno EditarAgendaVisita(AgendaVisita objeto)
        {
            return new MapeadorAgendaVisita().Editar(objeto);
        }

        public Retorno DestruirAgendaVisita(long codigo)
        {
            return new MapeadorAgendaVisita().Destruir(codigo);
        }

        /// <summary>
        /// Batch insert of a list, answered by a bool rather than a Retorno like the single-record
        /// methods.
        /// </summary>
        public bool InsiraAgendaVisita(IList<AgendaVisita> objeto)
        {
            return new MapeadorAgendaVisita().Insira(objeto);

        }

        #endregion
        #region DefinicaoVendedor


        public Retorno CriarDefinicaoVendedor(DefinicaoVendedor objeto)
        {
            return new MapeadorDefinicaoVendedor().Criar(objeto);
        }

        public Retorno EditarDefinicaoVendedor(DefinicaoVendedor objeto)
        {
            return new MapeadorDefinicaoVendedor().Editar(objeto);
        }

        /// <summary>
        /// Goes to ExcluirDefinicaoPeloVendedor instead of a generic Destruir, so how codigo is
        /// matched is decided by that mapper method.
        /// </summary>
        public Retorno DestruirDefinicaoVendedor(long codigo)
        {
            return new MapeadorDefinicaoVendedor().ExcluirDefinicaoPeloVendedor(codigo);
        }

        #endregion
    }
}
