/*
 * Declares a step-based wizard controller that moves through its steps with ExecuteInicial,
 * ExecuteAnterior and ExecuteProximo. Three Busca methods each receive a search screen interface,
 * and Laboratorio, Prescritor and Paciente are readable and writable properties. Each DadosTela
 * method returns a bool for its own screen's data, and a group of rastreabilidade methods works on
 * records keyed by empresa and sequencia strings.
 */
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.Controle.Interfaces.Controladores
{
    public interface IControladorWizardReceituario
    {
        #region interface

        void ExecuteInicial();
        void ExecuteAnterior();
        /// <summary>
        /// Unlike the other two step methods, this one returns a bool, so callers can react to
        /// whether the forward step succeeded.
        /// </summary>
        bool ExecuteProximo();

        void BuscaPrescritor(IPesquisaPrescritor formPesquisa);

        void BuscaPaciente(IPesquisaPaciente formPesquisa);

        void BuscaLaboratorio(IPesquisaLaboratorio formPesquisa);

        bool DadosTelaPrescritorPacienteOK();

        bool DadosTelaPrescricaoOK();

        bool DadosTelaLaboratorioOK();

        ILaboratorio Laboratorio { get; set; }

        IPrescritor Prescritor { get; set; }

        IPaciente Paciente { get; set; }

        void LimparTela();

        void LimparDicionarioRastreabilidade();

        /// <summary>
        /// Takes empresa and sequencia as strings plus a short movement-type code; the delete,
        /// existence and update methods below use the same string key pair.
        /// </summary>
        void SalvarListaRastreabilidade(string empresa, string sequencia, short codigoTipoMovimentacao);

        void ExcluirRastreabilidade(string empresa, string sequencia);

        void ExcluirMovimentacaoRastreabilidade(string empresa, string sequencia);

        bool ExisteMovimentacaoRastreabilidade(string empresa, string sequencia);

        void AtualizarTipoMovimentacaoRastreabilidade(string empresa, string sequencia, short codigoTipoMovimentacao);

        void AdicionarRastreabilidade(IRastreabilidade rastreabilidade);

        #endregion
    }
}
