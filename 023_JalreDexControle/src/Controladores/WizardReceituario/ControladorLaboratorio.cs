/*
 * Drives the laboratory step of the prescription wizard, the third of four panels. Going back
 * restores the prescription panel at its 582x369 size. Going forward runs the base class
 * laboratory check and only if it passes resizes to 582x399 and shows the summary panel. The
 * laboratory and the validation messages come from ControladorWizardReceituario, where the
 * selected laboratory is kept in a static field that every step controller shares.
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
    public class ControladorLaboratorio : ControladorWizardReceituario
    {
        #region Construtores

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="tela"></param>
        public ControladorLaboratorio(ITela tela)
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
            _tela.TamanhoTela = TamanhoTelaPrescricao;
            _tela.ExibaPainelInformacoesReceituario();
        }

        public override bool ExecuteProximo()
        {
            // Verifica se as informações foram inseridas corretamente na tela de Laboratorio
            if (!DadosTelaLaboratorioOK())
            {
                // Only the laboratory list, just refilled by DadosTelaLaboratorioOK, is passed.
                // The prescriber/patient slot and the prescription slot get null.
                _tela.ExibaInconsistencias(null, null, _inconsistLab);
                // Returning false reports the failed step, and the panel and window size stay as
                // they were.
                return false;
            }

            // Altera tamanho da tela
            _tela.TamanhoTela = TamanhoTelaResumo;
            // Apresenta painel de Resumo
            _tela.ExibaPainelResumo();

            return true;
        }

        #endregion

    }

}
