/*
 * Drives the first wizard step, where prescriber and patient are chosen. ExecuteInicial opens the
 * wizard on this panel at 582x270. Going forward requires both selections, then resizes to 582x369
 * and shows the prescription panel. BuscaPaciente and BuscaPrescritor in the base class set the
 * selections and keep them in static fields, so the later step controllers read the same values.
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

namespace JalreDex.Controle.Controladores.WizardReceituario
{
    public class ControladorPrescritorPaciente : ControladorWizardReceituario
    {
        #region Construtores

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="tela"></param>
        public ControladorPrescritorPaciente(ITela tela)
            : base(tela)
        {
        }

        #endregion

        #region Métodos Abstratos

        public override void ExecuteInicial()
        {
            // Altera tamanho da tela
            _tela.TamanhoTela = TamanhoTelaPrescritorPaciente;
            // Apresenta painel de prescritor e paciente
            _tela.ExibaPainelPrescritorPaciente();
        }

        public override void ExecuteAnterior()
        {
            throw new NotImplementedException();
        }

        public override bool ExecuteProximo()
        {
            // Verifica se as informações foram inseridas corretamente na tela de PrescritorPaciente
             if (!DadosTelaPrescritorPacienteOK())
            {
                // _inconsistMedPac was just refilled by DadosTelaPrescritorPacienteOK. If neither
                // was chosen it holds both "Médico não informado." and "Paciente não informado.",
                // and it fills only the first slot.
                _tela.ExibaInconsistencias(_inconsistMedPac, null, null);
                return false;
            }

            // Altera tamanho da tela
            _tela.TamanhoTela = TamanhoTelaPrescricao;
            // Apresenta painel de prescrições
            _tela.ExibaPainelInformacoesReceituario();

            return true;
        }

        #endregion
    }
}
