/*
 * Declares listing, insert, delete and update of asset-use records, with two listing overloads
 * that take the same Iniciais text.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica
{
    public interface IMapeadorUtilizacaoBem
    {
        IList<IUtilizacaoBem> ObtenhaTodos(string Iniciais, PrototipoCriador.Uteis.Enumeradores.EFitroPesquisaProduto EFitroPesquisaProduto);

        void Insira(IUtilizacaoBem IUtilizacaoBem);

        void Exclua(IUtilizacaoBem IUtilizacaoBem);

        void Atualize(IUtilizacaoBem IUtilizacaoBem);

        /// <summary>
        /// Overload choice depends on which enum type the caller passes as the filter,
        /// EFitroPesquisaProduto or EFiltroPesquisaUtilizacaoBem.
        /// </summary>
        IList<IUtilizacaoBem> ObtenhaTodos(string Iniciais, PrototipoCriador.Uteis.Enumeradores.EFiltroPesquisaUtilizacaoBem filtroPesquisaUtilizacaoBem);
    }
}
