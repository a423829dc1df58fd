/*
 * Describes the prescription wizard screen. One group of methods handles traceability records
 * keyed by empresa and sequencia strings. Another shows, hides and finishes the wizard and
 * switches between its panels. It also exposes product, patient, prescriber, laboratory and date
 * fields, an embedded ICadastroPrescricao, and a movement that callers set together with its
 * company and product.
 */
using System.Collections.Generic;
using System.Drawing;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Apresentacao.Interfaces;

namespace JalreDex.Controle.Interfaces.CIH
{
	public interface IWizardReceituario : ITela
	{
		#region Métodos para Rastreabilidade

		/// <summary>
		/// Every traceability method takes the company and sequence as strings, and the two that
		/// change the movement type also take a short code.
		/// </summary>
		void SalvarRastreabilidade(string empresa, string sequencia, short codigoTipoMovimentacao);
		
		void ExcluirRastreabilidade(string empresa, string sequencia);

		void ExcluirMovimentacaoRastreabilidade(string empresa, string sequencia);

        /// <summary>
        /// Lets callers check whether a movement exists before they delete or update it.
        /// </summary>
        bool ExisteMovimentacaoRastreabilidade(string empresa, string sequencia);
		
		void AtualizarTipoMovimentacaoRastreabilidade(string empresa, string sequencia, short codigoTipoMovimentacao);

		#endregion

		/// <summary>
		/// Settable, so a caller can mark the wizard as finished or read whether it was.
		/// </summary>
		bool WizardConcluido { get; set; }

		#region MÉTODOS PERSONALIZADOS DE USO DO WIZARD

		/// <summary>
		/// Returns a bool from showing the wizard, unlike the void hide and finish calls.
		/// </summary>
		bool ApresentarWizard();
		void EsconderWizard();
		void FinalizarWizard();

		/// <summary>
		/// Exibe os campos que possuem alguma inconsistência
		/// </summary>
		void ExibaInconsistencias(IList<string> inconsistMedPac, IList<string> inconsistRec, IList<string> inconsistLab);

		#region Propriedades que alteram os painéis de acordo com a necessidade do wizard

		/// <summary>
		/// Altera o tamanho da tela
		/// </summary>
		Size TamanhoTela { get; set; }

		/// <summary>
		/// Altera o ponto onde estarão os botões (x, y)
		/// </summary>
		Point PosicaoBotoes { get; set; }

		#endregion

		#region Métodos que alteram os paineis da tela

		/// <summary>
		/// Each call switches the wizard to one panel, and the summary panel is the last in this
		/// group.
		/// </summary>
		void ExibaPainelPrescritorPaciente();
		void ExibaPainelInformacoesReceituario();
		void ExibaPainelLaboratorio();

		void ExibaPainelResumo();

		#endregion

		#endregion

        string CodigoProduto { get; set; }
        string NomeProduto { get; set; }
        string CodigoPaciente { get; set; }
        string NomePaciente { get; set; }
        string CodigoPrescritor { get; set; }
        string NomePrescritor { get; set; }
        string CodigoLaboratorio { get; set; }
        string NomeLaboratorio { get; set; }
		string DescricaoServico { get; set; }
		/// <summary>
		/// Each date has a Get method, with excluirMascara choosing whether the mask is kept, and a
		/// plain string property.
		/// </summary>
		string GetDataEnvio(bool excluirMascara);
		string DataEnvio { get; set; }
		string GetDataPrevisaoEntrega(bool excluirMascara);
		string DataPrevisaoEntrega { get; set; }

		/// <summary>
		/// Get-only, so the prescription sub-screen belongs to the wizard and is reached only
		/// through it.
		/// </summary>
		ICadastroPrescricao ControleDadosPrescricao { get; }

		IItemMovimentacao GetDTOMovimentacao_VB6 { get; }
		/// <summary>
		/// Sets the movement together with its company and product; IProduto is written fully
		/// qualified to name the GalraRex type.
		/// </summary>
		void SetDTOMovimentacao_VB6(IEmpresa empresa, IItemMovimentacao movimentacao, GalraRex.PrototipoCriador.Interfaces.DominioProblema.IProduto produto);
	}
}
