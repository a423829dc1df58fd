/*
 * Generates a remittance file from slips. The constructor lays out the shared slip screen with
 * Consultar, Gerar and Sair buttons. Consultar loads the slip setting for the typed code and lists
 * that setting's slips that fall due in the range and are not yet in a remittance. Gerar wraps the
 * checked slips, the current setting and the current time in a Remessa for the controller, reports
 * the result and lists again.
 */
using System;
using System.Collections.Generic;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios;
using MivoZa.Controle.Movimentações;
using MivoZa.DominioProblema.Entidades;
using MivoZa.DominioProblema.Movimentações;

namespace MivoZa.CIH_WinForms.Movimentações
{
    /// <summary>
    /// Remittance generation: lists the setting's slips not yet sent in a remittance, due in the
    /// period, and writes the remittance file of the marked ones.
    /// </summary>
    public class FormGeradorRemessa : FormMovimentacaoBoleto
    {
        private ControladorGeradorRemessa Controlador = new ControladorGeradorRemessa();

        public FormGeradorRemessa()
        {
            MontarTela("Geração de Remessa", "Vencimento", Controlador.ObterConfiguracaoBoleto, "Nosso número", "Documento", "Pagador", "Vencimento", "Valor");
            AdicionarBotao("bConsultar", "Consultar", Consultar);
            AdicionarBotao("bGerar", "Gerar Remessa", Gerar);
            AdicionarBotao("bSair", "Sair", Close);
        }

        /// <summary>
        /// The grid is cleared before the setting is checked, so an unknown code leaves an empty
        /// list.
        /// </summary>
        private void Consultar()
        {
            gridBoletos.Rows.Clear();
            if (!BuscarConfiguracao())
                return;
            ConsultaBoletos consulta = new ConsultaBoletos();
            consulta.TipoData = "Vencimento";
            consulta.DataInicial = dtpDataInicial.Value.Date;
            consulta.DataFinal = dtpDataFinal.Value.Date;
            // The filter text selects slips that are not yet in a remittance, so slips just sent
            // drop out on the refresh after Gerar.
            consulta.FiltroRemessa = "Boletos sem Remessa";
            consulta.CodigoConfiguracao = Configuracao.Codigo;
            RetornoConsulta<Boleto> boletos = Controlador.ObterBoletos(consulta);
            if (!boletos.Retorno.Status)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, boletos.Retorno.Mensagem);
                return;
            }
            foreach (Boleto boleto in boletos.Registros)
                AdicionarLinha(boleto, boleto.NossoNumero, boleto.NumeroDocumento, boleto.Pagador == null ? "" : boleto.Pagador.RazaoSocial, boleto.DataVencimento.ToShortDateString(), boleto.ValorDocumento.ToString("n2"));
        }

        private void Gerar()
        {
            // The rows were listed under the setting loaded at query time, but the Remessa takes
            // whatever Configuracao holds now. A later Enter on a different code changes the
            // setting without relisting the rows.
            List<Boleto> boletos = Selecionados<Boleto>();
            if (boletos.Count == 0)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Selecione os boletos da remessa!");
                return;
            }
            Remessa remessa = new Remessa();
            remessa.Configuracao = Configuracao;
            // DateTime.Now includes the time of day as well as the date.
            remessa.DataGeracao = DateTime.Now;
            remessa.Boletos = boletos;
            Informar(Controlador.GerarRemessa(remessa), "Remessa gerada com sucesso!");
            Consultar();
        }
    }
}
