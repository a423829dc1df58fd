using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using System.Collections.Generic;


namespace GalraRex.FachadaPersistencia.Fachadas.Logistica
{
    /// <summary>
    /// Classe que implementa os recursos da Fachada para CentroCusto
    /// </summary>
    public class FachadaCentroCusto : IFachadaCentroCusto
    {
        #region Metodos Publicos

        /// <summary>
        /// Obtém a lista de todos os CentroCustos
        /// </summary>
        /// <returns>Lista de CentroCustos</returns>
        public IList<ICentroCusto> ObtenhaTodos(string Iniciais)
        {
            // Iniciais is passed to the mapper unchanged, so any filtering rule for null or empty
            // text is the mapper's, not this facade's.
            return this.Instancia().ObtenhaTodos(Iniciais);

        }

        #endregion

        #region Metodos de Apoio

        /// <summary>
        /// Método que obtém a instância correta do mapeador de centro de custo.
        /// </summary>
        /// <returns>Mapeador de centro de custo</returns>
        public IMapeadorCentroCusto Instancia()
        {
            // A mapper is resolved on every call and never cached here, so each request uses
            // whatever instance the generic creator hands out at that moment.
            return JalteTia.Utilitarios.Criadores.CriadorGenerico.ObtenhaInstancia<IMapeadorCentroCusto>();
        }

        #endregion Metodos

    }
}
