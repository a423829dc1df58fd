/*
 * Contract for asset usage records: insert, delete, update, and two searches by initials that
 * differ only in the filter enum type.
 */
namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Logistica
{
    using System.Collections.Generic;
    using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;
    using GalraRex.PrototipoCriador.Uteis.Enumeradores;

    public interface IFachadaUtilizacaoBem
    {        
        IList<IUtilizacaoBem> ObtenhaTodos(string Iniciais, EFitroPesquisaProduto EFitroPesquisaProduto);
        void Insira(IUtilizacaoBem IUtilizacaoBem);
        void Exclua(IUtilizacaoBem IUtilizacaoBem);
        void Atualize(IUtilizacaoBem IUtilizacaoBem);        
        /// <summary>
        /// Overloads the earlier ObtenhaTodos; callers select it by passing
        /// EFiltroPesquisaUtilizacaoBem instead of EFitroPesquisaProduto.
        /// </summary>
        IList<IUtilizacaoBem> ObtenhaTodos(string Iniciais, EFiltroPesquisaUtilizacaoBem filtroPesquisaUtilizacaoBem);
    }
}
