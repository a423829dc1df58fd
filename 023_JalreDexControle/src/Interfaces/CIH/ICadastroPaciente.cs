using System.Collections.Generic;
using DradaRix.Controle.Interfaces.CIH;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Win.Controles.Agrupadores;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.Controle.Interfaces.CIH
{
    /// <summary>
    /// Patient registration screen; personal data lives in the embedded person screen, and extra
    /// detail attributes in dynamic containers.
    /// </summary>
    public interface ICadastroPaciente : JalteTia.Apresentacao.Interfaces.ITela
    {
        #region Informações da Tela

        /// <summary>
        /// Codigo pesquisa do paciente
        /// </summary>
        string CodigoPesquisaPaciente
        {
            get; set;
        }

        /// <summary>
        /// Codigo do paciente
        /// </summary>
        long CodigoPaciente
        {
            // Numeric code of the loaded patient, apart from the search code that is kept as text.
            get; set;
        }

        /// <summary>
        /// Tela de Pessoa associada a esta tela, que será carregada pelo painel ExibiçãoPessoa
        /// </summary>
        ICadastroPessoa TelaPessoa
        {
            get; 
        }

        /// <summary>
        /// Propriedade da pessoa
        /// </summary>
        DradaRix.PrototipoCriador.Interfaces.DominioProblema.IPessoa Pessoa
        {
            get; set;
        }

        /// <summary>
        /// Propriedade para manipulação dos containers da tela 
        /// </summary>
        List<ContainerDinamico> Containers
        {
            // Dynamic containers that hold the detail attributes, filled through
            // ApresentaContainers.
            get; set;
        }

        /// <summary>
        /// Propriedade do nome 
        /// </summary>
        string Nome
        {
            get; set;
        }
        #endregion

        #region Métodos Específicos dos Atributos de Detalhe

        /// <summary>
        /// Monta containers formatados para apresentação
        /// </summary>
        /// <param name="categoria"></param>
        void ApresentaContainers(ContainerDinamico categoria);
        #endregion

        #region Métodos Específicos da Tela

        /// <summary>
        /// Exibe os erros encontrados em relação ao preenchimento dos campos na tela
        /// </summary>
        /// <param name="inconsistencias"></param>
        void ExibaInconsistencias(IList<string> inconsistencias);
        #endregion
    }
}
