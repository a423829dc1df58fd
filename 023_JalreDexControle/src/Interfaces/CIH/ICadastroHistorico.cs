using System.Collections.Generic;
using System.Windows.Forms;
using DradaRix.Controle.Interfaces.CIH;
using JalteTia.Apresentacao.Interfaces;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.Controle.Interfaces.CIH
{
    /// <summary>
    /// Screen contract for the history of occurrences, used inside the service order screen.
    /// </summary>
    public interface ICadastroHistorico : ITela
    {
        #region Informações da Tela

        /// <summary>
        /// Data da Ocorrência
        /// </summary>
        string DataOcorrencia
        {
            get; set;
        }
        /// <summary>
        /// With true the input mask is left out, so a blank field gives empty text.
        /// </summary>
        string GetDataOcorrencia(bool excluirMascara);

        /// <summary>
        /// Motivo da Ocorrência
        /// </summary>
        string MotivoOcorrencia
        {
            // Free text for the reason of the occurrence.
            get; set;
        }
        #endregion

        #region Métodos de lista de históricos

        /// <summary>
        /// Retorna a grade de históricos
        /// </summary>
        /// <returns></returns>
        BindingSource ObtenhaGradeHistorico();

        /// <summary>
        /// Preenche a grade com o parâmetro fornecido
        /// </summary>
        /// <param name="historico"></param>
        void DefinaHistorico(IList<IHistorico> historico);
        #endregion

        #region Métodos Específicos da Tela

        /// <summary>
        /// Exibe a tela do histórico na situação inicial
        /// </summary>
        void ExibaTelaInicial();

        /// <summary>
        /// Exibe a tela no modo de edição (habilitada)
        /// </summary>
        void ExibaTelaEdicao();

        /// <summary>
        /// Limpar os campos do histórico
        /// </summary>
        void Limpar();

        /// <summary>
        /// Mensagem que informa que ocorreram inconsistências no processo
        /// </summary>
        /// <param name="inconsistencias">inconsistencias encontradas</param>
        void ExibaInconsistencias(IList<string> inconsistencias);
        #endregion
    }
}
