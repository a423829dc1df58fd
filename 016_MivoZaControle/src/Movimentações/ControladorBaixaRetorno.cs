/*
 * Backs the bank return screen. It looks up a client and a boleto configuration, and reads the
 * return entries for a configuration and directory through ProcessosBoleto. It settles or
 * discounts a chosen list of RetornoCobranca entries through ProcessosFinanceiros, which is the
 * same type ObterRetorno lists, and it prints the return report.
 */
#region

using System;
using System.Collections.Generic;
using GalraRex.DominioProblema.Cadastros;
using GalraRex.DominioProblema.Papel;
using GalraRex.FachadaPersistencia.Fachadas;
using MivoZa.Controle.Processos;
using MivoZa.DominioProblema.Entidades;
using MivoZa.DominioProblema.Movimentações;
using MivoZa.DominioProblema.Relatorios;
using MivoZa.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;
using ZalroTro.Relatorios.Cobranca;

#endregion

namespace MivoZa.Controle.Movimentações
{
    public class ControladorBaixaRetorno
    {
        public Cliente ObterCliente(long codigo)
        {
            return new FachadaConsultaCadastroGeral().ObterCliente(codigo);
        }

        public ConfiguracaoBoleto ObterConfiguracaoBoleto(long codigo)
        {
            return new FachadaConsultaCadastrosCobranca().ObterConfiguracaoBoleto(codigo);
        }

        public RetornoConsulta<RetornoCobranca> ObterRetorno(ConfiguracaoBoleto configuracao, string diretorio)
        {
            return ProcessosBoleto.ObterRetorno(configuracao, diretorio);
        }

        public Retorno BaixarTitulos(BaixaDescontoTitulos baixa, List<RetornoCobranca> selecionados)
        {
            return ProcessosFinanceiros.BaixarTitulos(baixa, selecionados);
        }

        public Retorno DescontarTitulos(BaixaDescontoTitulos desconto, List<RetornoCobranca> selecionados)
        {
            return ProcessosFinanceiros.DescontarTitulos(desconto, selecionados);
        }

        /// <summary>
        /// Report errors never escape this method: any exception becomes a failed Retorno whose
        /// message carries the exception text. The default report data must be loaded into the DTO
        /// before the name is set, because that assignment replaces RelatorioPadrao and would
        /// discard an earlier name.
        /// </summary>
        public Retorno ImprimirRelatorioRetorno(DTORelatorioRetorno dto)
        {
            try
            {
                RelatorioCobranca relatorio = new RelatorioCobranca();
                dto.RelatorioPadrao = relatorio.ObtenhaDadosRelatorioPadrao();
                dto.RelatorioPadrao.NomeRelatorio = "Retorno bancário";
                // Rendering runs only after the DTO holds both the caller's data and the report
                // defaults with the title applied.
                relatorio.Retorno(dto);
                return new Retorno(true);
            }
            catch (Exception ex)
            {
                return new Retorno(false, "Falha ao gerar impressão do relatório de retorno!" + Environment.NewLine + "Erro:" + ex.Message);
            }
        }
    }
}
