/*
 * Prints three result reports: password log, trial balance and accounting movement. Each method
 * takes the default header from RelatorioResultados, sets the period and report name, loads the
 * rows from a new FachadaRelatoriosResultados and prints. Failures are not rethrown: any exception
 * is shown in a Windows Forms message box and the method returns normally. Callers therefore
 * cannot tell a failed print from a successful one.
 */
using System;
using GalraRex.Controle.Controladores.Interopabilidade.interfaces;
using System.Windows.Forms;
using GalraRex.FachadaPersistencia.Fachadas.Cadastros;
using GalraRex.DominioProblema.Relatorios;
using GalraRex.DominioProblema.DTO;
using GalraRex.DominioProblema.Relatorios.Balancete;
using GalraRex.FachadaPersistencia.Fachadas.Relatorios;

namespace GalraRex.Controle.Controladores.Relatorios
{
    public class ControladorRelatoriosResultado : IControladorRelatoriosResultado
    {

        public void ImpressaoLogSenhas(string dataInicial, string dataFinal, string complementoHistorico, string codigoUsuario, bool agrupamentoGeral)
        {
            try
            {
                ImpressaoLogSenhas impressao = new ImpressaoLogSenhas();
                ZalroTro.Relatorios.Resultados.RelatorioResultados relatorio = new ZalroTro.Relatorios.Resultados.RelatorioResultados();

                // The header must be fetched before Periodo and NomeRelatorio are set, because
                // this assignment replaces the whole RelatorioPadrao object.
                impressao.RelatorioPadrao = relatorio.ObtenhaDadosRelatorioPadrao();
                impressao.RelatorioPadrao.Periodo = dataInicial + " a " + dataFinal;
                impressao.RelatorioPadrao.NomeRelatorio = "LOG DE SENHAS";
                impressao.AgrupamentoGeral = agrupamentoGeral;
                // The same filters, including agrupamentoGeral, go to the query, and the flag is
                // also kept on the print object.
                impressao.Logs = new FachadaRelatoriosResultados().ObterLogDeSenhas(dataInicial, dataFinal, complementoHistorico, codigoUsuario, agrupamentoGeral);
                relatorio.ImprimirLogDeSenhas(impressao);
            }
            catch (Exception ex)
            {
                // Only the message is shown; the stack trace and any inner exception are dropped.
                MessageBox.Show(ex.Message);
            }
        }

        public void ImpressaoRelatorioBalancete(IDTOParametrosRelatorioBalancete dtoParametrosRelatorio)
        {
            try
            {
                ImpressaoRelatorioBalancete impressao = new ImpressaoRelatorioBalancete();
                ZalroTro.Relatorios.Resultados.RelatorioResultados relatorio = new ZalroTro.Relatorios.Resultados.RelatorioResultados();
                impressao.RelatorioPadrao = relatorio.ObtenhaDadosRelatorioPadrao();
                impressao.RelatorioPadrao.Periodo = dtoParametrosRelatorio.DataInicial + " a " + dtoParametrosRelatorio.DataFinal;
                // When RelatorioPorMovimentacao is true the name ends in "POR MOVIMENTAÇÃO"; when
                // false it ends in "FECHAMENTO CONTÁBIL".
                impressao.RelatorioPadrao.NomeRelatorio = "BALANCETE ANALITICO - " + (dtoParametrosRelatorio.RelatorioPorMovimentacao ? "POR MOVIMENTAÇÃO" : "FECHAMENTO CONTÁBIL");
                impressao.MostrarSintetico = dtoParametrosRelatorio.Sintetico;
                impressao.FormatoPaisagem = dtoParametrosRelatorio.Paisagem;
                impressao.ExibirSaldoAnterior = dtoParametrosRelatorio.ExibirSaldoAnterior;
                impressao.MostrarDebitosCreditos = dtoParametrosRelatorio.MostrarCreditoDebitos;
                // The whole parameter object goes to the query, so the filter fields are read
                // there.
                impressao.ItensRelatorioBalancete = new FachadaRelatoriosResultados().ObterRelatorioBalancete(dtoParametrosRelatorio);
                relatorio.ImprimirBalancete(impressao);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        public void ImpressaoRelatorioMovimentoContabil(IDTOFiltroMovimencoesContabeis dtoFiltros)
        {
            try
            {
                ImpressaoMovimentoContabil impressao = new ImpressaoMovimentoContabil();
                ZalroTro.Relatorios.Resultados.RelatorioResultados relatorio = new ZalroTro.Relatorios.Resultados.RelatorioResultados();
                impressao.RelatorioPadrao = relatorio.ObtenhaDadosRelatorioPadrao();
                // The dates are joined as text in whatever form the filter DTO holds them.
                impressao.RelatorioPadrao.Periodo = dtoFiltros.DataInicial + " a " + dtoFiltros.DataFinal;
                impressao.RelatorioPadrao.NomeRelatorio = "MOVIMENTO CONTÁBIL";
                impressao.LancamentosContabeis = new FachadaRelatoriosResultados().ObterRelatorioMovimentoContabil(dtoFiltros);
                relatorio.ImprimirMovimentoContabil(impressao);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
