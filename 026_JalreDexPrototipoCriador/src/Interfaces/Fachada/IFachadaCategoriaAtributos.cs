/*
 * Facade for attribute categories with fetch by code, save, update, delete and list operations.
 */
using System.Collections.Generic;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.PrototipoCriador.Interfaces.Fachada
{
    [ObjetoRemoto]
    public interface IFachadaCategoriaAtributos: IObjetoRemoto
    {
        ICategoriaAtributos ObtenhaCategoriaAtributos(long intCod);
        /// <summary>
        /// Save and update return the category, while delete only reports a bool.
        /// </summary>
        ICategoriaAtributos SalvarCategoriaAtributos(ICategoriaAtributos categoria);
        ICategoriaAtributos AtualizarCategoriaAtributo(ICategoriaAtributos categoria);
        bool ExcluirCategoriaAtributos(ICategoriaAtributos categoria);
        /// <summary>
        /// Returns the concrete List&lt;ICategoriaAtributos&gt;, unlike the IList results of the
        /// other facades.
        /// </summary>
        List<ICategoriaAtributos> ObtemListaCategoriaAtributos();
    }
}
