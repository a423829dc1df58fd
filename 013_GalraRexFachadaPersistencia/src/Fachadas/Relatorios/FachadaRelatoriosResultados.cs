/*
 * Supplies three report queries: the trial balance, the password log and accounting movements.
 * Each creates a new MapeadorRelatoriosResultados and returns its list unchanged, so the calls are
 * independent and need no order.
 */
using System.Collections.Generic;
using GalraRex.DominioProblema.DTO;
using GalraRex.DominioProblema.Relatorios.Balancete;
using GalraRex.FachadaPersistencia.Mapeadores.Relatorios;

namespace GalraRex.FachadaPersistencia.Fachadas.Relatorios
{
    public class FachadaRelatoriosResultados
    {
        #region Relatorio Balancete de Verificacao

        public List<ItemRelatorioBalancete> ObterRelatorioBalancete(IDTOParametrosRelatorioBalancete dtoParametrosRelatorio)
        {
            return new MapeadorRelatoriosResultados().ObterItensRelatorioBalancete(dtoParametrosRelatorio);
        }

        #endregion

        #region Relatorio Log de Senhas

        public List<DTOLogSenhas> ObterLogDeSenhas(string dataInicial, string dataFinal, string complementoHistorico,
                                                         string codigoUsuario, bool agrupamentoGeral)
        {
            // The dates and user code arrive as strings and are not converted here, and the mapper
            // decides how agrupamentoGeral changes the grouping.
            return new MapeadorRelatoriosResultados().ObterLogDeSenhas(dataInicial, dataFinal, complementoHistorico, codigoUsuario, agrupamentoGeral);
        }

        #endregion

        #region Relatório de Movimento Contábil

        /// <summary>
        /// The return type is written with its full namespace because the MovimentoContabil
        /// namespace is not imported in this file.
        /// </summary>
        public List<GalraRex.DominioProblema.Relatorios.MovimentoContabil.LancamentosContabeis> ObterRelatorioMovimentoContabil(IDTOFiltroMovimencoesContabeis dtoFiltros)
        {
            return new MapeadorRelatoriosResultados().ObterRelatorioMovimentoContabil(dtoFiltros);
        }

        #endregion
    }
}
