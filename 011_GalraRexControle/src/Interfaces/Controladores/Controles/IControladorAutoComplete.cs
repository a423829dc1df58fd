/*
 * Declares an autocomplete controller configured by its fields, a database table name and a
 * maximum item count. GereAutoComplete turns a search string into display strings, and
 * ObterCodigoItemSelecionado maps an int index of the selected item to a code string.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Controles;
using System.Collections.Generic;

namespace GalraRex.Controle.Interfaces.Controladores.Controles
{
    public interface IControladorAutoComplete
    {
        IList<string> GereAutoComplete(string valorPesquisa);

        IList<ICampoAutoComplete> CamposAutoComplete { get; set; }

        string NomeTabelaBanco { get; set; }

        int MaximoItensAutoComplete { get; set; }

        string ObterCodigoItemSelecionado(int indiceItemSelecionado);
        /// <summary>
        /// A second string search, separate from GereAutoComplete, named for the identifier field.
        /// </summary>
        IList<string> BusquePorCampoIdentificador(string text);
    }
}
