using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using System.Collections.Generic;

namespace JalreDex.PrototipoCriador.Interfaces.Fachada
{
    /// <summary>
    /// Remote service for prescribers. The comments below call them médicos.
    /// </summary>
    [ObjetoRemoto]
    public interface IFachadaPrescritor: IObjetoRemoto
    {
        /// <summary>
        /// Retorna um médico a partir do médico informado.
        /// </summary>
        /// <returns>Médico encontrado.</returns>
        IPrescritor ObtenhaPrescritor(IPrescritor medico);

        /// <summary>
        /// Salva os dados de um médico na base
        /// </summary>
        /// <param name="medico">Médico a ser salvo</param>
        void SalvarPrescritor(IPrescritor medico);

        /// <summary>
        /// Altera os dados de um médico na base
        /// </summary>
        /// <param name="medico">Médico a ser alterado</param>
        void AlterarPrescritor(IPrescritor medico);

        /// <summary>
        /// Exclui um médico da base
        /// </summary>
        /// <param name="medico">Médico a ser removido</param>
        bool ExcluirPrescritor(IPrescritor medico);

        /// <summary>
        /// Retorna uma coleção de médicos por filtro genérico.
        /// </summary>
        /// <returns>Coleção de médicos(Prescritors).</returns>
        IList<IPrescritor> ObtenhaPrescritors(params object[] args);
    }
}
