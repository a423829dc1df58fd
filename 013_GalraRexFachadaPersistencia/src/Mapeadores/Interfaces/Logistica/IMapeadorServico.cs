using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica
{
    /// <summary>
    /// Interface de mapeador que disponibiliza os métodos para interação com serviços
    /// </summary>
    public interface IMapeadorServico
    {
        /// <summary>
        /// Obtém todos os serviços.
        /// </summary>
        /// <param name="valor">Valor que será aplicado ao filtro.</param>
        /// <param name="filtro">Filtro de pesquisa.</param>
        /// <returns>Serviços filtrados por valor e filtro.</returns>
        IList<IServicoGrade> ObtenhaServicos(string valor, EFiltrosPesquisa filtro);
    }
}
