/*
 * Keeps a screen's history grid and its date and reason fields in step, using _historico as the
 * one entry being edited. AjudanteCaracterizacaoCIHHistorico copies the grid's current row into
 * the fields and holds that entry. AtualizarHistorico writes the fields back into the held entry,
 * AdicionarHistorico builds a new entry and RemoverHistorico drops the current row.
 * DadosHistoricoOK should run before the add and update paths, since both parse the date field
 * directly.
 */
using JalteTia.Apresentacao.Interfaces;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;
using JalreDex.PrototipoCriador.Criadores.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JalreDex.Controle.Controladores
{
    /// <summary>
    /// Controlador responsável por controlar o processo de cadastro do Histórico
    /// </summary>
    public class ControladorCadastroHistorico : IControladorCadastroHistorico
    {
        #region Atributos

        private ICadastroHistorico _tela;
        private IHistorico _historico;
        private IList<string> _inconsistencias;

        #endregion

        #region Construtor

        public ControladorCadastroHistorico(ITela tela)
        {
            this._tela = (ICadastroHistorico)tela;
        }

        #endregion

        #region Métodos Públicos

        public void ExibirTelaInicial()
        {
            _tela.ExibaTelaInicial();
        }

        public void LimparTela()
        {
            // Dropping the held entry means AtualizarHistorico needs a fresh
            // AjudanteCaracterizacaoCIHHistorico call before it can run again.
            _historico = null;
            _inconsistencias = null;
            _tela.Limpar();
        }



        public void AdicionarHistorico()
        {
            _historico = CriadorConceitosRastreabilidade.CrieHistorico();
            AjudanteCaracterizacaoBPOHistorico();
            _tela.ObtenhaGradeHistorico().Add(_historico);
            // Released so a later update cannot write into the row just added.
            _historico = null;
        }

        public void RemoverHistorico()
        {
            _historico = (IHistorico)_tela.ObtenhaGradeHistorico().Current;
            _tela.ObtenhaGradeHistorico().Remove(_historico);
            _historico = null;
        }

        public void AtualizarHistorico()
        {
            // Precondition: _historico holds the row loaded by AjudanteCaracterizacaoCIHHistorico;
            // after an add, remove or clear it is null.
            AjudanteCaracterizacaoBPOHistorico();
            BindingSource bs = _tela.ObtenhaGradeHistorico();
            int idx = bs.IndexOf(bs.Current);
            bs[idx] = _historico;
            // ResetCurrentItem makes controls bound to the grid redraw the replaced row.
            _tela.ObtenhaGradeHistorico().ResetCurrentItem();
        }

        #endregion

        #region Métodos Privados

        public void AjudanteCaracterizacaoBPOHistorico()
        {
            // DateTime.Parse throws FormatException on unreadable text, so the date should first
            // pass DadosHistoricoOK. This parse and ToShortDateString below both use the current
            // culture, so a loaded date parses back.
            _historico.DataOcorrencia = DateTime.Parse(_tela.DataOcorrencia);
            _historico.Descricao = _tela.MotivoOcorrencia;
        }

        public void AjudanteCaracterizacaoCIHHistorico()
        {
            _historico = _tela.ObtenhaGradeHistorico().Current as IHistorico;
            if (_historico != null)
            {
                // A missing date shows as an empty field rather than a default date.
                _tela.DataOcorrencia = (_historico.DataOcorrencia.HasValue) ? _historico.DataOcorrencia.Value.ToShortDateString() : string.Empty;
                _tela.MotivoOcorrencia = _historico.Descricao;
            }
        }

        public bool DadosHistoricoOK()
        {
            _inconsistencias = new List<String>();

            if (_tela.GetDataOcorrencia(true) == string.Empty)
            {
                _inconsistencias.Add("Data da Ocorrência não informada.");
            }
            else
            {
                DateTime data;
                if (!DateTime.TryParse(_tela.DataOcorrencia, out data))
                {
                    _inconsistencias.Add("Data da Ocorrência inválida.");
                    // An unreadable date is wiped from the field so the user types it again.
                    _tela.DataOcorrencia = string.Empty;
                }
            }

            if (_tela.MotivoOcorrencia == string.Empty)
            {
                _inconsistencias.Add("Motivo da Ocorrência não informado.");
            }

            if (_inconsistencias.Count > 0)
            {
                _tela.ExibaInconsistencias(_inconsistencias);
                return false;
            }
            return true;
        }

        #endregion
    }
}
