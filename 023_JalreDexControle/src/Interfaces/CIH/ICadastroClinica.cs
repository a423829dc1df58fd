using System.Collections.Generic;
using System.Windows.Forms;
using DradaRix.Controle.Interfaces.CIH;
using JalteTia.Apresentacao.Interfaces;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.Controle.Interfaces.CIH
{
    /// <summary>
    /// Screen contract for registering clinics linked to a prescriber.
    /// </summary>
    public interface ICadastroClinica : ITela
    {
        #region Informações da Tela

        /// <summary>
        /// Codigo da Clinica
        /// </summary>
        string Codigo
        {
            // Kept as text, as it was typed, unlike the numeric codes on other screens.
            get; set;
        }

        /// <summary>
        /// Nome da clinica
        /// </summary>
        string Nome
        {
            get; set;
        }

        /// <summary>
        /// Propriedade do prescritor
        /// </summary>
        IPrescritor Prescritor
        {
            // Prescriber whose clinics this screen shows and edits.
            get; set;
        }
        #endregion

        #region Métodos de lista de clinicas

        /// <summary>
        /// Retorna a grade de clinicas
        /// </summary>
        /// <returns></returns>
        BindingSource ObtenhaGradeClinicas();

        /// <summary>
        /// Preenche a grade com o parâmetro fornecido
        /// </summary>
        /// <param name="clinicas"></param>
        void DefinaClinicas(IList<IClinica> clinicas);
        #endregion

        #region Métodos Específicos da Tela

        /// <summary>
        /// Exibe a tela da clinica na situação inicial
        /// </summary>
        void ExibaTelaInicial();

        /// <summary>
        /// Exibe a tela no modo de edição (habilitada)
        /// </summary>
        void ExibaTelaEdicao();

        /// <summary>
        /// Limpar os campos da clinica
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
