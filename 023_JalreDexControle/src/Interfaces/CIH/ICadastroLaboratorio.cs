using System.Collections.Generic;
using DradaRix.Controle.Interfaces.CIH;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Interfaces;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using System.Windows.Forms;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.TransferenciaDados;

namespace JalreDex.Controle.Interfaces.CIH
{
    /// <summary>
    /// Laboratory registration screen; personal data is handled by an embedded person screen.
    /// </summary>
    public interface ICadastroLaboratorio : ITela
    {
        #region Informações da Tela

        /// <summary>
        /// Codigo pesquisa do laboratorio
        /// </summary>
        string CodigoPesquisaLaboratorio
        {
            // Code typed for a search, kept apart from the numeric code of the laboratory being
            // loaded.
            get; set;
        }

        /// <summary>
        /// Codigo do laboratorio
        /// </summary>
        long CodigoLaboratorio
        {
            get; set;
        }

        /// <summary>
        /// Ramo de atividade
        /// </summary>
        string RamoAtividade
        {
            get; set;
        }

        /// <summary>
        /// Tela de Pessoa associada a esta tela, que será carregada pelo painel ExibiçãoPessoa
        /// </summary>
        ICadastroPessoa TelaPessoa
        {
            // Read-only: the person screen belongs to this screen and is not replaced from
            // outside.
            get; 
        }

        /// <summary>
        /// Propriedade da pessoa
        /// </summary>
        IPessoa Pessoa
        {
            get; set;
        }
        #endregion
        #region Informações dos Responsaveis

        /// <summary>
        /// Código do responsável associado
        /// </summary>
        string CodigoResponsavel
        {
            // Code of the person responsible, kept as text.
            get; set;
        }

        /// <summary>
        /// Nome do responsável associado
        /// </summary>
        string NomeResponsavel
        {
            get; set;
        }
        #endregion
        #region Métodos Específicos da Tela

        /// <summary>
        /// Exibe os erros encontrados em relação ao preenchimento dos campos na tela
        /// </summary>
        /// <param name="inconsistenciasLaboratorio"></param>
        /// <param name="inconsistenciasPessoa"></param>
        void ExibaInconsistencias(IList<string> inconsistenciasLaboratorio, IList<string> inconsistenciasPessoa);
        #endregion           
    }
}
