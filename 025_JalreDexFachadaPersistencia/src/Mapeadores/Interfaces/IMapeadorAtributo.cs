/*
 * Persistence contract for IAtributo: single and batch delete, plus listings of all attributes or
 * of one ICategoriaAtributos.
 */
#region Bibliotecas
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using System.Collections.Generic;
#endregion

namespace JalreDex.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorAtributo
    {
        #region Métodos Assinaturas

        IAtributo SalvarAtributo(IAtributo Atributo);
        IAtributo AlterarAtributo(IAtributo Atributo);
        IAtributo ConsultaAtributo(long codAtributo);
        bool ExcluirAtributo(IAtributo Atributo);
        /// <summary>
        /// The batch form returns a single bool for the whole list.
        /// </summary>
        bool ExcluirAtributos(IList<IAtributo> Atributos);
        IList<IAtributo> ObtemListaAtributos();
        IList<IAtributo> ObtemListaAtributos(ICategoriaAtributos categoria);
        #endregion
    }
}
