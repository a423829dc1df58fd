using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Logisitica;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Logistica;
using JalteTia.Utilitarios.Criadores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;

namespace GalraRex.FachadaPersistencia.Fachadas.Logistica
{
    /// <summary>
    /// Classe que implementa os recursos da Fachada para UtilizacaoBem
    /// </summary>
    public class FachadaUtilizacaoBem : IFachadaUtilizacaoBem
    {
        #region IFachadaUtilizacaoBem Membros


        /// <summary>
        /// Obtém a lista de todos os UtilizacaoBems
        /// </summary>
        /// <returns>Lista de UtilizacaoBems</returns>
        public IList<IUtilizacaoBem> ObtenhaTodos(string Iniciais, EFitroPesquisaProduto EFitroPesquisaProduto)
        {
            // The mapper is resolved again on each call; no instance is kept between calls, so
            // this facade holds no state of its own.
            return CriadorGenerico.ObtenhaInstancia<IMapeadorUtilizacaoBem>().ObtenhaTodos(Iniciais, EFitroPesquisaProduto);
        }
        /// <summary>
        /// Insere o objeto do tipo UtilizacaoBem no banco de dados
        /// </summary>
        /// <param name="IUtilizacaoBem">Objeto que será criado no banco de dados</param>
        public void Insira(IUtilizacaoBem IUtilizacaoBem)
        {
            // Insert, delete and update are each resolved on their own, so these calls do not
            // share a transaction here; grouping them is left to the caller or the mapper.
            CriadorGenerico.ObtenhaInstancia<IMapeadorUtilizacaoBem>().Insira(IUtilizacaoBem);
        }
        /// <summary>
        /// Exclui o objeto UtilizacaoBem do banco de dados através do código
        /// </summary>
        /// <param name="IUtilizacaoBem">Objeto que será excluído no banco de dados</param>
        public void Exclua(IUtilizacaoBem IUtilizacaoBem)
        {
            // Deletion takes the whole object, not a code, so the caller must supply an instance
            // whose key the mapper can read.
            CriadorGenerico.ObtenhaInstancia<IMapeadorUtilizacaoBem>().Exclua(IUtilizacaoBem);
        }
        /// <summary>
        /// Atualiza o objeto UtilizacaoBem passado no banco de dados
        /// </summary>
        /// <param name="IUtilizacaoBem">Objeto que será atualiza no banco de dados</param>
        public void Atualize(IUtilizacaoBem IUtilizacaoBem)
        {
            CriadorGenerico.ObtenhaInstancia<IMapeadorUtilizacaoBem>().Atualize(IUtilizacaoBem);
        }

        /// <summary>
        /// Obtém a lista de todos os UtilizacaoBems
        /// </summary>
        /// <returns>Lista de UtilizacaoBems</returns>
        public IList<IUtilizacaoBem> ObtenhaTodos(string Iniciais, EFiltroPesquisaUtilizacaoBem filtroPesquisaUtilizacaoBem)
        {
            // This overload differs from the one above only by the filter enum type, so the
            // compiler picks the mapper query from the type of the second argument.
            return CriadorGenerico.ObtenhaInstancia<IMapeadorUtilizacaoBem>().ObtenhaTodos(Iniciais, filtroPesquisaUtilizacaoBem);
        }


        #endregion
    }
}
