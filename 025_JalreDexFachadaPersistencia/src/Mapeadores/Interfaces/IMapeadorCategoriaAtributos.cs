/*
 * Attribute-category contract: save and change return the category, lookup uses a long code,
 * delete returns a bool, and the listing returns a concrete List.
 */
#region Bibliotecas
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using System.Collections.Generic;
#endregion

namespace JalreDex.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorCategoriaAtributos
    {
        ICategoriaAtributos SalvarCategoria(ICategoriaAtributos categoria);
        ICategoriaAtributos AlterarCategoria(ICategoriaAtributos categoria);
        ICategoriaAtributos ConsultaCategoria(long codigo);
        bool ExcluirCategoria(ICategoriaAtributos categoria);
        List<ICategoriaAtributos> ObtemListaCategoriaAtributos();
    }
}
