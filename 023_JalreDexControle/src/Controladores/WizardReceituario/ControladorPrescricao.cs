/*
 * Drives the prescription step of the wizard, between the prescriber/patient panel and the
 * laboratory panel. Going back resizes to 582x270 and shows the prescriber/patient panel. Going
 * forward validates the prescription data and on success resizes to 582x319 and shows the
 * laboratory panel. The check lives in the base class, and its messages come from the screen's own
 * prescription control rather than from a list kept by this controller.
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
    public class ControladorPrescricao : ControladorWizardReceituario
    {
        #region Construtores

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="tela"></param>
        public ControladorPrescricao(ITela tela)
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
            _tela.TamanhoTela = TamanhoTelaPrescritorPaciente; 
            // Apresenta painel de Prescritor e Paciente
            _tela.ExibaPainelPrescritorPaciente();
        }

        public override bool ExecuteProximo()
        {
            // Verifica se as informações foram inseridas corretamente na tela de Prescrição
             if (!DadosTelaPrescricaoOK())
            {
                // The prescription messages are read from _tela.ControleDadosPrescricao after
                // DadosTelaPrescricaoOK has run. They go in the middle slot, and the other two
                // slots are null.
                _tela.ExibaInconsistencias(null, _tela.ControleDadosPrescricao.Inconsistencias, null);
                return false;
            }

            // Altera tamanho da tela
            _tela.TamanhoTela = TamanhoTelaLaboratorio;
            // Apresenta painel de Laboratório
            _tela.ExibaPainelLaboratorio();

            return true;
        }

        #endregion

    }
}
