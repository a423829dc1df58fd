using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Logisitica;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Anotadores.Criacao;
using JalteTia.Anotadores.DominioProblema;
using JalteTia.Distribuicao;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace GalraRex.FachadaPersistencia.Fachadas.Logistica
{
    /// <summary>
    /// Classe que implementa os recursos da Fachada para Serviço
    /// </summary>
    public class FachadaServico : ObjetoRemotoAbstrato, IFachadaServico
    {
        #region IFachadaServico Membros

        /// <summary>
        /// Obtém a lista de todos os Servicos
        /// </summary>
        /// <returns>Lista de Servicos</returns>
        public IList<IServicoGrade> ObtenhaServicos(string valor, EFiltrosPesquisa filtro)
        {
            // The search value and filter are passed through unchanged; this facade adds no checks
            // of its own.
            return GetMapeadorServico().ObtenhaServicos(valor, filtro);
        }

        #endregion

        #region Metodos Privados

        /// <summary>
        /// Método que obtém a instância correta do mapeador do Serviço.
        /// </summary>
        /// <returns>Mapeador do Serviço</returns>
        private IMapeadorServico GetMapeadorServico()
        {
            // A new service mapper is created on each request.
            return CriadorMapeadoresLogistica.CrieMapeadorServico();
        }

        #endregion

    }
}
