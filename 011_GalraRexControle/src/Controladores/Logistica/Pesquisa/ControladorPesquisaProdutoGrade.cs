/*
 * Searches product grades using the screen's filter value and filter type, hands the result to the
 * screen and reports the count and elapsed time in its status bar. It talks to the screen only
 * through IPesquisaProdutoGrade, cast once in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using GalraRex.Controle.Interfaces.CIH.Logistica;
using GalraRex.Controle.Interfaces.Controladores;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Logistica;
using JalteTia.Apresentacao.Interfaces;
using GalraRex.Controle.Interfaces.Controladores.Logistica;

namespace GalraRex.Controle.Controladores.Logistica.Pesquisa
{
    public class ControladorPesquisaProdutoGrade : IControladorPesquisaProdutoGrade
    {
        private readonly IPesquisaProdutoGrade _tela;

        public ControladorPesquisaProdutoGrade(ITela tela)
        {
            // Throws InvalidCastException at construction when the screen does not implement
            // IPesquisaProdutoGrade.
            _tela = (IPesquisaProdutoGrade)tela;
        }

        public void PesquisaProdutoGrade()
        {
            // The timing covers both the query and the assignment to FonteDados, so any work the
            // screen does in that setter is included.
            Stopwatch cronometro = Stopwatch.StartNew();
            IFachadaProdutoGrade fachadaProdutoGrade = CriadorFachadaProdutoGrade.Crie();
            IList<IProdutoGrade> resultado = fachadaProdutoGrade.ObtenhaProdutosGrade(_tela.ValorFiltro(), _tela.TipoFiltro(), false);
            long total = 0;
            if (resultado != null)
                total = resultado.Count;

            // A null result is passed to the screen as is and counted as zero records.
            _tela.FonteDados = resultado;

            cronometro.Stop();

            GeraInformacaoSobreResultados(cronometro, total);
        }

        /// <summary>
        /// Zero gives "Nenhum registro encontrado."; otherwise the count is pluralised, e.g. 1
        /// gives "1 registro em 0.42 segundos." and 25 gives "25 registros …". "#0.00" always shows
        /// two decimals, with the separator taken from the current culture.
        /// </summary>
        private void GeraInformacaoSobreResultados(Stopwatch cronometro, long numeroRegistros)
        {
            if (numeroRegistros == 0)
            {
                _tela.BarraStatus = "Nenhum registro encontrado.";
            }
            else
            {
                string msg = (numeroRegistros == 1 ? "registro" : "registros");
                _tela.BarraStatus = String.Format("{0} {1} em {2} segundos.", numeroRegistros,msg, cronometro.Elapsed.TotalSeconds.ToString("#0.00"));
            }

        }
    }
}
