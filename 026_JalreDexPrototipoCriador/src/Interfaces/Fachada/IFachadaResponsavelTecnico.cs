using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using System.Collections.Generic;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.PrototipoCriador.Interfaces.Fachada
{
    /// <summary>
    /// Representa a fachada dos responsaveis técnicos do sistema.
    /// </summary>
    [ObjetoRemoto]
    public interface IFachadaResponsavelTecnico : IObjetoRemoto
    {
        /// <summary>
        /// Recupera o responsável técnico com o Id informado.
        /// </summary>
        /// <returns>O responsável técnico recuperado.</returns>
        IResponsavelTecnico ObtenhaResponsavelTecnico(IResponsavelTecnico responsavelTecnico);


        /// <summary>
        /// Recupera o responsável técnico atual.
        /// </summary>
        /// <returns>O responsável técnico recuperado.</returns>
        IResponsavelTecnico ObtenhaResponsavelTecnicoVigente();

        /// <summary>
        /// Insere um responsável técnico na base de dados.
        /// </summary>
        /// <param name="responsavelTecnico">Responsável técnico a ser persistido.</param>
        void SalvarResponsavelTecnico(IResponsavelTecnico responsavelTecnico);

        /// <summary>
        /// Altera um responsável técnico na base de dados.
        /// </summary>
        /// <param name="responsavelTecnico">Responsável técnico a ser alterado.</param>
        void AlterarResponsavelTecnico(IResponsavelTecnico responsavelTecnico);

        /// <summary>
        /// Exclui um responsável técnico da base de dados.
        /// </summary>
        /// <param name="responsavelTecnico">Responsável técnico a ser excluído.</param>
        /// <returns>Se exclusão foi bem sucedida.</returns>
        bool ExcluirResponsavelTecnico(IResponsavelTecnico responsavelTecnico);

        /// <summary>
        /// Obtém os responsáveis técnicos de acordo com o ID informado.
        /// </summary>
        IList<IResponsavelTecnico> ObtenhaResponsaveisTecnicos(params object[] args);
    }
}
