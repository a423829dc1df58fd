/*
 * Facade for clinics: save, query, change, delete, and two list lookups.
 */
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using System.Collections.Generic;

namespace JalreDex.PrototipoCriador.Interfaces.Fachada
{
    [ObjetoRemoto]
    public interface IFachadaClinica : IObjetoRemoto
    {
        IClinica Salvar(IClinica clinica);
        IClinica Consultar(IClinica clinica);
        IClinica Alterar(IClinica clinica);
        bool Excluir(IClinica clinica);
        /// <summary>
        /// An IPrescritor argument binds to the typed overload below, since an identity conversion
        /// beats the conversion to object in the params form.
        /// </summary>
        IList<IClinica> ObtenhaClinicas(params object[] args);
        IList<IClinica> ObtenhaClinicas(IPrescritor medico);
    }
}
