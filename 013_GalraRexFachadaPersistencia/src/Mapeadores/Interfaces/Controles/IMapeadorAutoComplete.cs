/*
 * Contract for autocomplete lookups against a database table named by the caller; both methods
 * take the ICampoAutoComplete field list and a row cap, and both return matching strings.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Controles;
namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Controles
{
    public interface IMapeadorAutoComplete
    {
        IList<string> GereAutoComplete(string valorPesquisa, string nomeTabelaBanco, IList<ICampoAutoComplete> camposAutoComplete, int limiteTupulas);

        IList<string> BusquePorCampoIdentificador(string valorCampo, string nomeTabelaBanco, IList<ICampoAutoComplete> camposAutoComplete, int maximoItensAutoComplete);

    }
}
