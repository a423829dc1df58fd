/*
 * Finishes the wizard from the summary panel. Going back returns to the laboratory panel at
 * 582x319. Going forward re-checks all three earlier steps. It then puts the chosen prescriber and
 * patient on the screen's prescription object and builds a traceability record carrying the
 * product from the screen's movement DTO. It hands that record to AdicionarRastreabilidade, marks
 * the wizard as concluded and hides it.
 */
using System;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Seguranca.Contexto;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.TransferenciaDados;
using JalreDex.PrototipoCriador.Uteis;
using JalreDex.PrototipoCriador.Criadores.Fachada;
using JalreDex.PrototipoCriador.Criadores.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.Fachada;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.Controle.Controladores;
using DradaRix.Controle.Interfaces.CIH;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Criadores.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.Controle.Controladores.WizardReceituario
{
    public class ControladorResumo : ControladorWizardReceituario
    {
        #region Construtores

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="tela"></param>
        public ControladorResumo(ITela tela)
            : base(tela)
        {
        }

        #endregion

        #region Métodos Abstratos

        public override void ExecuteInicial()
        {
            throw new NotImplementedException();
        }

        public override void ExecuteAnterior()
        {
            // Altera tamanho da tela
            _tela.TamanhoTela = TamanhoTelaLaboratorio;
            // Apresenta painel de Laboratório
            _tela.ExibaPainelLaboratorio();
        }

        /// <summary>
        /// The non-short-circuit | makes all three validators run even after one fails, so every
        /// message list is refilled. With ||, a missing prescriber would skip the later checks and
        /// leave the older prescription and laboratory messages in place.
        /// </summary>
        public override bool ExecuteProximo()
        {
            // Verifica se as informações foram inseridas corretamente em todas as telas
            if (!DadosTelaPrescritorPacienteOK()
                | !DadosTelaPrescricaoOK()
                | !DadosTelaLaboratorioOK())
            {
                // All three lists are shown together, so one failed summary check can report
                // problems from every step at once.
                _tela.ExibaInconsistencias(_inconsistMedPac, _tela.ControleDadosPrescricao.Inconsistencias, _inconsistLab);
                return false;
            }

            // Montagem do objeto de prescrição
            IPrescricao prescricao = _tela.ControleDadosPrescricao.BPO;
            // Prescriber and patient come from the static selections shared with the earlier
            // steps, not from this panel.
            prescricao.Prescritor = Prescritor;
            prescricao.Paciente = Paciente;

            // Cria objeto de rastreabilidade
            IRastreabilidade rastreabilidade = CriadorConceitosRastreabilidade.CrieRastreabilidade();

            IItemMovimentacao item = CriadorConceitosMovimentacao.CrieItemMovimentacao();
            item.Produto = _tela.GetDTOMovimentacao_VB6.Produto;
            item.Quantidade = _tela.GetDTOMovimentacao_VB6.Quantidade;

            rastreabilidade.Produto = item.Produto;

            AdicionarRastreabilidade(rastreabilidade);

            _tela.WizardConcluido = true;
            _tela.EsconderWizard();

            return true;
        }

        #endregion
    }
}
