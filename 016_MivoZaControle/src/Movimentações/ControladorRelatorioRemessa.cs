/*
 * Looks up boleto configurations, remittances and the boletos of one remittance through
 * persistence facades, and prints a remittance report. No state is kept: each method builds what
 * it needs and returns a Retorno or RetornoConsulta. To print, the standard report data from
 * RelatorioCobranca goes into a DTORelatorioRemessa with a fixed report name. Every given
 * remittance is added, and the DTO is passed to RelatorioCobranca.Remessa.
 */
using System;
using System.Collections.Generic;
using MivoZa.DominioProblema.Entidades;
using MivoZa.DominioProblema.Movimentações;
using MivoZa.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;
using ZalroTro.Relatorios;
using ZalroTro.Relatorios.Cobranca;
using MivoZa.DominioProblema.Relatorios;

namespace MivoZa.Controle.Movimentações
{
    /// <summary>
    /// Todos os métodos assinados por esta classe a aplicação podem acessar a camada de persistência
    /// </summary>
    public class ControladorRelatorioRemessa
    {
        public ConfiguracaoBoleto ObterConfiguracaoBoleto(Int64 codigo)
        {
            FachadaConsultaCadastrosCobranca fachada = new FachadaConsultaCadastrosCobranca();
            return fachada.ObterConfiguracaoBoleto(codigo);
        }
        public RetornoConsulta<Remessa> ObterRemessas(ConsultaRemessa consulta)
        {
            FachadaBoletos fachada = new FachadaBoletos();
            return fachada.ObterRemessas(consulta);
        }
        public RetornoConsulta<MivoZa.DominioProblema.Entidades.Boleto> ObterBoletosRemessa(Int64 remessa)
        {
            FachadaBoletos fachada = new FachadaBoletos();
            // Takes only the remittance code and returns the boletos that belong to it.
            return fachada.ObterBoletosRemessa(remessa);
        }
        public Retorno ImprimirRelatorioRemessa(List<Remessa> Remessas){

            try
            {
                RelatorioCobranca relatorio = new RelatorioCobranca();
                DTORelatorioRemessa dto = new DTORelatorioRemessa();
                // The standard report data must be set before the next line, which renames that
                // same object.
                dto.RelatorioPadrao = ((RelatorioBase)relatorio).ObtenhaDadosRelatorioPadrao();
                dto.RelatorioPadrao.NomeRelatorio = "Remessa bancária";
                // A null list makes AddRange throw; the catch below turns that into a failed
                // Retorno instead of letting it escape.
                dto.ListaRemessas.AddRange(Remessas);
                relatorio.Remessa(dto);
                // Success means only that Remessa returned without throwing.
                return new Retorno(true);
            }
            catch (Exception ex)
            {
                // The caller gets a fixed text, a line break, then the exception message.
                return new Retorno(false, "Falha ao gerar impressão da remessa!" + Environment.NewLine + "Erro:" + ex.Message);
            }
            
        }
        
    } 
}
