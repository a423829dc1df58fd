/*
 * Declares the contract for autocomplete lookups against a named database table, returning
 * matching values as strings and bounded by a caller-given item limit.
 */
namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Controles
{
    using System.Collections.Generic;
    using DominioProblema.Controles;

    public interface IFachadaAutoComplete
    {
        IList<string> GereAutoComplete(string valorPesquisa, string nomeTabelaBanco, IList<ICampoAutoComplete> camposAutoComplete, int limiteTupulas);
        IList<string> BusquePorCampoIdentificador(string valorCampo, string nomeTabelaBanco, IList<ICampoAutoComplete> camposAutoComplete, int maximoItensAutoComplete);
    }
}
