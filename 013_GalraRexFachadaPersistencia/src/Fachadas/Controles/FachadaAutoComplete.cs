/*
 * Serves autocomplete lookups as a remote object with no state of its own: each public method
 * obtains a mapper through GetMapeadorAutoComplete and forwards its search value, table name,
 * field list and row limit unchanged, returning the mapper's list of strings as is.
 */
using System.Collections.Generic;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Controles;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Controles;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Controles;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Controles;

namespace GalraRex.FachadaPersistencia.Fachadas.Controles
{
    public class FachadaAutoComplete : JalteTia.Distribuicao.ObjetoRemotoAbstrato , IFachadaAutoComplete
    {
        public IList<string> GereAutoComplete(string valorPesquisa, string nomeTabelaBanco, IList<ICampoAutoComplete> camposAutoComplete, int limiteTupulas)
        {
            return GetMapeadorAutoComplete().GereAutoComplete(valorPesquisa, nomeTabelaBanco, camposAutoComplete, limiteTupulas);
        }

        public IList<string> BusquePorCampoIdentificador(string valorCampo, string nomeTabelaBanco, IList<ICampoAutoComplete> camposAutoComplete, int maximoItensAutoComplete)
        {
            return GetMapeadorAutoComplete().BusquePorCampoIdentificador(valorCampo, nomeTabelaBanco, camposAutoComplete, maximoItensAutoComplete);
        }

        /// <summary>
        /// This is public and called once per request, so the creator runs again for every lookup.
        /// </summary>
        public IMapeadorAutoComplete GetMapeadorAutoComplete()
        {
            return CriadorMapeadorAutoComplete.CrieMapeadorAutoComplete();
        }
    }
}
