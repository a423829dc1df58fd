/*
 * Builds the remittance report screen on the shared slip-movement form. The constructor lays out
 * the screen and its three buttons; Consultar fills the grid with one row per remittance matching
 * the due-date period and optional setting. Imprimir takes the marked rows, loads each
 * remittance's slips through the same controller, and sends the whole list to be printed. Nothing
 * can be printed until Consultar has put rows in the grid to mark.
 */
using System.Collections.Generic;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios;
using MivoZa.Controle.Movimentações;
using MivoZa.DominioProblema.Entidades;
using MivoZa.DominioProblema.Movimentações;

namespace MivoZa.CIH_WinForms.Movimentações
{
    /// <summary>
    /// Remittance report: lists the remittances holding slips due in the period (of the setting,
    /// when one is typed) and prints the marked ones with their slips.
    /// </summary>
    public class FormRelatorioRemessa : FormMovimentacaoBoleto
    {
        /// <summary>
        /// One controller serves this screen's setting lookup, remittance query, slip query and
        /// printing.
        /// </summary>
        private ControladorRelatorioRemessa Controlador = new ControladorRelatorioRemessa();

        public FormRelatorioRemessa()
        {
            // The four column headers after the date label line up with the four values that each
            // AdicionarLinha call in Consultar passes after the remittance object.
            MontarTela("Relatório de Remessa", "Vencimento", Controlador.ObterConfiguracaoBoleto, "Remessa", "Gerada em", "Arquivo", "Configuração");
            AdicionarBotao("bConsultar", "Consultar", Consultar);
            AdicionarBotao("bImprimir", "Imprimir", Imprimir);
            AdicionarBotao("bSair", "Sair", Close);
        }

        private void Consultar()
        {
            // Clearing first means a failed query leaves an empty grid rather than rows from the
            // previous search.
            gridBoletos.Rows.Clear();
            ConsultaRemessa consulta = new ConsultaRemessa();
            consulta.TipoData = "Vencimento";
            consulta.DataInicial = dtpDataInicial.Value.Date;
            consulta.DataFinal = dtpDataFinal.Value.Date;
            // The setting filter applies only when a code is typed and BuscarConfiguracao
            // succeeds; an empty or unfound code leaves the query filtered by dates alone.
            if (txtCodigoConfiguracao.Text != "" && BuscarConfiguracao())
                consulta.CodigoConfiguracao = Configuracao.Codigo;
            RetornoConsulta<Remessa> remessas = Controlador.ObterRemessas(consulta);
            if (!remessas.Retorno.Status)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, remessas.Retorno.Mensagem);
                return;
            }
            foreach (Remessa remessa in remessas.Registros)
                AdicionarLinha(remessa, remessa.Codigo, remessa.DataGeracao.ToShortDateString(), remessa.NomeArquivo, remessa.Configuracao.Descricao);
        }

        private void Imprimir()
        {
            List<Remessa> remessas = Selecionados<Remessa>();
            if (remessas.Count == 0)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Selecione as remessas do relatório!");
                return;
            }
            foreach (Remessa remessa in remessas)
            {
                RetornoConsulta<Boleto> boletos = Controlador.ObterBoletosRemessa(remessa.Codigo);
                // A failed slip query does not stop the report; that remittance is printed with an
                // empty slip list. The slips are fetched again on each print and stored on the
                // remittance object itself.
                remessa.Boletos = boletos.Retorno.Status ? boletos.Registros : new List<Boleto>();
            }
            Informar(Controlador.ImprimirRelatorioRemessa(remessas), "Relatório de remessa gerado!");
        }
    }
}
