/*
 * Declares the persistence contract for registration periods: saving, changing, deleting and
 * looking one up by code or by instance. It also covers reading the active period, listing the
 * stored ones and closing a period.
 */
using System.Collections.Generic;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorPeriodoRegistroAviamento
    {
        IPeriodoRegistroAviamento Salvar(IPeriodoRegistroAviamento periodo);

        IPeriodoRegistroAviamento Alterar(IPeriodoRegistroAviamento periodo);

        bool Excluir(IPeriodoRegistroAviamento periodo);
        
        IPeriodoRegistroAviamento Consultar(long codigo);

        /// <summary>
        /// This overload takes a period instead of a code; the implementation decides which of its
        /// fields drive the lookup.
        /// </summary>
        IPeriodoRegistroAviamento Consultar(IPeriodoRegistroAviamento periodo);

        IPeriodoRegistroAviamento ObtenhaPeriodoAtivo();

        IList<IPeriodoRegistroAviamento> ObtenhaTodosPeriodosRegistrados();

        void FecharPeriodo(IPeriodoRegistroAviamento periodo);
    }
}
