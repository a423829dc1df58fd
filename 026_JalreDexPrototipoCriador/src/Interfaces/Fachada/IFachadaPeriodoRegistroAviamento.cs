/*
 * Facade for registration periods: save, change, delete, query by code or by example, fetch the
 * active period, list all, and close one.
 */
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using System.Collections.Generic;

namespace JalreDex.PrototipoCriador.Interfaces.Fachada
{
    public interface IFachadaPeriodoRegistroAviamento: IObjetoRemoto
    {
        IPeriodoRegistroAviamento Salvar(IPeriodoRegistroAviamento periodo);
        IPeriodoRegistroAviamento Alterar(IPeriodoRegistroAviamento periodo);
        bool Excluir(IPeriodoRegistroAviamento periodo);
        /// <summary>
        /// Consultar is overloaded on a long code and on an example object, so a null argument
        /// binds to the object form.
        /// </summary>
        IPeriodoRegistroAviamento Consultar(long codigo);
        IPeriodoRegistroAviamento Consultar(IPeriodoRegistroAviamento periodo);
        IPeriodoRegistroAviamento ObtenhaPeriodoAtivo();
        IList<IPeriodoRegistroAviamento> ObtenhaTodosPeriodosRegistrados();
        void FecharPeriodo(IPeriodoRegistroAviamento periodo);
    }
}
