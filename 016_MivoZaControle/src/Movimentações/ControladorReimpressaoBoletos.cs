/*
 * Passes each request straight through, creating a new object per call and keeping no state
 * between calls. Lookups of a boleto configuration, client or rental point by code, and searches
 * for generated boletos, go to the persistence facades. Reprinting and emailing go to the static
 * ProcessosBoleto, with a configuration and a selected list of boletos.
 */
using System;
using System.Collections.Generic;
using MivoZa.DominioProblema.Entidades;
using MivoZa.DominioProblema.Movimentações;
using MivoZa.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;
using GalraRex.DominioProblema.Papel;
using GalraRex.FachadaPersistencia.Fachadas;
using MivoZa.Controle.Processos;

namespace MivoZa.Controle.Movimentações
{
    /// <summary>
    /// Todos os métodos assinados por esta classe a aplicação podem acessar a camada de persistência
    /// </summary>
    public class ControladorReimpressaoBoletos
    {  
        public ConfiguracaoBoleto ObterConfiguracaoBoleto(Int64 codigo)
        {
            // Each lookup builds its own facade, so nothing is cached and every call reaches the
            // persistence layer.
            FachadaConsultaCadastrosCobranca fachada = new FachadaConsultaCadastrosCobranca();
            return fachada.ObterConfiguracaoBoleto(codigo);
        }
        public Cliente ObterCliente(Int64 codigo)
        {
            FachadaConsultaCadastroGeral fachada = new FachadaConsultaCadastroGeral();
            return fachada.ObterCliente(codigo);
        }
        public PontoLocacao ObterPontoLocacao(Int64 codigo)
        {
            FachadaConsultaCadastroGeral fachada = new FachadaConsultaCadastroGeral();
            return fachada.ObterPontoLocacao(codigo);
        }
        public RetornoConsulta<Boleto> ObterBoletosGerados(ConsultaBoletos consulta)
        {
            FachadaBoletos fachada = new FachadaBoletos();
            return fachada.ObterBoletosGerados(consulta);
        }

        public Retorno ReimprimirBoletos(ConfiguracaoBoleto configuracao,List<Boleto> selecionados)
        {
            // The Retorno from ProcessosBoleto is returned unchanged, so the caller sees its
            // status and message as given.
            return ProcessosBoleto.ReimprimirBoletos(configuracao, selecionados);
        }
        public Retorno EnviarEmail(ConfiguracaoBoleto configuracao, List<Boleto> selecionados)
        {
            // Same inputs as reprinting; here ProcessosBoleto.EnviarEmailReimpressao handles the
            // selected boletos.
            return ProcessosBoleto.EnviarEmailReimpressao(configuracao, selecionados);
        }
    }
}
