/*
 * Reprints slips that were already generated. The constructor lays out the shared slip screen with
 * Consultar, Reimprimir and Sair buttons. Consultar loads the setting for the typed code and lists
 * the generated slips under it that fall due in the date range, keeping each slip in its row's
 * Tag. Reimprimir hands the checked slips and the current setting to the controller and reports
 * the result.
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
    /// Slip reprint: lists the setting's slips due in the period and prints the marked ones again.
    /// </summary>
    public class FormReimpressaoBoletos : FormMovimentacaoBoleto
    {
        private ControladorReimpressaoBoletos Controlador = new ControladorReimpressaoBoletos();

        public FormReimpressaoBoletos()
        {
            MontarTela("Reimpressão de Boletos", "Vencimento", Controlador.ObterConfiguracaoBoleto, "Nosso número", "Documento", "Pagador", "Vencimento", "Valor");
            AdicionarBotao("bConsultar", "Consultar", Consultar);
            AdicionarBotao("bReimprimir", "Reimprimir", Reimprimir);
            AdicionarBotao("bSair", "Sair", Close);
        }

        private void Consultar()
        {
            // The grid is cleared before the setting is checked, so an unknown code leaves an
            // empty list.
            gridBoletos.Rows.Clear();
            if (!BuscarConfiguracao())
                return;
            ConsultaBoletos consulta = new ConsultaBoletos();
            consulta.TipoData = "Vencimento";
            consulta.DataInicial = dtpDataInicial.Value.Date;
            consulta.DataFinal = dtpDataFinal.Value.Date;
            consulta.NumeroDocumento = "";
            consulta.Ordenacao = "";
            // The query is limited to the slips of the setting just loaded.
            consulta.CodigoConfiguracao = Configuracao.Codigo;
            RetornoConsulta<Boleto> boletos = Controlador.ObterBoletosGerados(consulta);
            if (!boletos.Retorno.Status)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, boletos.Retorno.Mensagem);
                return;
            }
            foreach (Boleto boleto in boletos.Registros)
                AdicionarLinha(boleto, boleto.NossoNumero, boleto.NumeroDocumento, boleto.Pagador == null ? "" : boleto.Pagador.RazaoSocial, boleto.DataVencimento.ToShortDateString(), boleto.ValorDocumento.ToString("n2"));
        }

        private void Reimprimir()
        {
            List<Boleto> boletos = Selecionados<Boleto>();
            if (boletos.Count == 0)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Selecione os boletos para reimprimir!");
                return;
            }
            // Configuracao is the setting last loaded by BuscarConfiguracao. It can differ from
            // the one used to list the rows if another code was entered afterwards. The list is
            // not refreshed after a reprint.
            Informar(Controlador.ReimprimirBoletos(Configuracao, boletos), "Boletos reimpressos com sucesso!");
        }
    }
}
