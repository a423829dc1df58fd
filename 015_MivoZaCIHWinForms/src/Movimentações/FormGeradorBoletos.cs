/*
 * Generates slips for receivable titles. The constructor lays out the shared slip screen and adds
 * the Consultar, Gerar and Sair buttons. Consultar lists the titles without a slip that fall due
 * in the date range, keeping each title in its row's Tag. Gerar uses ObterGeracao to turn the
 * checked rows and the slip setting for the typed code into a GeracaoBoleto, sends it to the
 * controller, reports the result and lists again. ObterGeracao and Gerar are open to subclasses so
 * another way of generating can reuse the same selection.
 */
using System.Collections.Generic;
using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Financeiro;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios;
using MivoZa.Controle.Consultas;
using MivoZa.Controle.Movimentações;
using MivoZa.DominioProblema.Entidades;
using MivoZa.DominioProblema.Movimentações;

namespace MivoZa.CIH_WinForms.Movimentações
{
    /// <summary>
    /// Slip generation: lists the receivable titles still without a slip that fall due in the
    /// period, and makes the slips of the marked ones under the chosen slip setting.
    /// </summary>
    public class FormGeradorBoletos : FormMovimentacaoBoleto
    {
        protected ControladorGeradorBoletos Controlador = new ControladorGeradorBoletos();

        public FormGeradorBoletos()
        {
            // ObterConfiguracaoBoleto is passed as the lookup that BuscarConfiguracao calls. The
            // five headers follow the checkbox column in the order that Consultar fills them.
            MontarTela("Geração de Boletos", "Vencimento", Controlador.ObterConfiguracaoBoleto, "Documento", "Duplicata", "Cliente", "Vencimento", "Valor");
            AdicionarBotao("bConsultar", "Consultar", Consultar);
            AdicionarBotao("bGerar", "Gerar Boletos", Gerar);
            AdicionarBotao("bSair", "Sair", Close);
        }

        /// <summary>
        /// Unlike the remittance and reprint screens, this query does not depend on the slip
        /// setting, so titles can be listed before a setting is chosen.
        /// </summary>
        protected void Consultar()
        {
            gridBoletos.Rows.Clear();
            ConsultaTituloFinanceiro consulta = new ConsultaTituloFinanceiro();
            consulta.TipoData = "Vencimento";
            consulta.DataInicial = dtpDataInicial.Value.Date;
            consulta.DataFinal = dtpDataFinal.Value.Date;
            consulta.NumeroDuplicata = "";
            // Only titles without a slip are asked for, so titles that have just been given slips
            // drop out when the list is refreshed after Gerar.
            consulta.ApenasSemBoleto = true;
            RetornoConsulta<TituloFinanceiro> titulos = new ControladorConsultaTitulosFinanceirosBoleto().ConsultarBoletosReceber(consulta);
            if (!titulos.Retorno.Status)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, titulos.Retorno.Mensagem);
                return;
            }
            foreach (TituloFinanceiro titulo in titulos.Registros)
                AdicionarLinha(titulo, titulo.NumeroDocumento, titulo.NumeroDuplicata, titulo.Cliente == null ? "" : titulo.Cliente.Nome, titulo.DataVencimento.ToShortDateString(), titulo.ValorVencimento.ToString("n2"));
        }

        protected GeracaoBoleto ObterGeracao()
        {
            // Selection is checked first, so the setting is not looked up or reported when nothing
            // is checked.
            List<TituloFinanceiro> titulos = Selecionados<TituloFinanceiro>();
            if (titulos.Count == 0)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Selecione os títulos para gerar os boletos!");
                return null;
            }
            // The typed setting code is read again here, so the setting in use is the one in the
            // box at generation time. A failed lookup returns null after its own alert.
            if (!BuscarConfiguracao())
                return null;
            GeracaoBoleto geracao = new GeracaoBoleto();
            geracao.Configuracao = Configuracao;
            geracao.Titulos = new List<TituloBoleto>();
            foreach (TituloFinanceiro titulo in titulos)
                geracao.Titulos.Add(new TituloBoleto { Titulo = titulo });
            // The protest code is copied from the setting, and the default messages are always
            // switched on.
            geracao.CodigoProtesto = Configuracao.CodigoProtesto;
            geracao.ImprimirMensagensPadrao = true;
            return geracao;
        }

        protected virtual void Gerar()
        {
            GeracaoBoleto geracao = ObterGeracao();
            if (geracao == null)
                return;
            Informar(Controlador.GerarBoletos(geracao), "Boletos gerados com sucesso!");
            // The list is refreshed after both success and failure.
            Consultar();
        }
    }
}
