/*
 * Facade for laboratories: save, change, delete, fetch one by example, and two list lookups.
 */
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using System.Collections.Generic;

namespace JalreDex.PrototipoCriador.Interfaces.Fachada
{
    [ObjetoRemoto]
    public interface IFachadaLaboratorio: IObjetoRemoto
    {
        ILaboratorio SalvarLaboratorio(ILaboratorio laboratorio);
        ILaboratorio AlterarLaboratorio(ILaboratorio laboratorio);
        bool ExcluirLaboratorio(ILaboratorio laboratorio);
        ILaboratorio ObtenhaLaboratorio(ILaboratorio laboratorio);
        /// <summary>
        /// A call with no arguments binds here rather than to the params overload, because C#
        /// prefers a method applicable in its normal form.
        /// </summary>
        IList<ILaboratorio> ObtenhaLaboratorios();
        IList<ILaboratorio> ObtenhaLaboratorios(params object[] args);
    }
}
