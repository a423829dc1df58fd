/*
 * Prints sales documents: thermal order and separation slips built from a caller's order object,
 * and a sales by stock address report. The thermal methods look up the printer configuration by
 * printer name and turn the order's decimal-place settings into composite format strings. They
 * then pass the order to RelatorioVendas. The stock address report builds its header and period,
 * loads the rows and prints.
 */
using System;
using GalraRex.Controle.Controladores.Interopabilidade.interfaces;
using GalraRex.DominioProblema.Movimentacao;
using GalraRex.DominioProblema.Relatorios.EnderecoEstoque;
using GalraRex.FachadaPersistencia.Fachadas.Cadastros;
using GalraRex.FachadaPersistencia.Fachadas.Movimentacao;
using GalraRex.FachadaPersistencia.Fachadas.Relatorios;
using JalteTia.DominioProblema;
using ZalroTro.Relatorios.Vendas;

namespace GalraRex.Controle.Controladores.Relatorios
{
    /// <summary>
    /// Sales printouts. Each method catches every exception and rethrows it with a readable
    /// message, so callers see any failure.
    /// </summary>
    public class ControladorRelatoriosVenda : IControladorRelatoriosVenda
    {
        public void ImpressaoPedidoTermica(IDTOPedido pedido,  string impressora, bool imprimirDireto)
        {
            try
            {
                FachadaConfiguracaoImpressao fachConfIMP = new FachadaConfiguracaoImpressao();
                RelatorioVendas rel = new RelatorioVendas();

                // Each call rewrites the caller's pedido and expects plain formats such as "N2",
                // which becomes "{0:N2}". An object passed in a second time would be wrapped
                // again.
                pedido.ConfiguracaoImpressao = fachConfIMP.ObterConfiguracaoImpressora(impressora);
                pedido.CasasDecimaisVenda = "{0:" + pedido.CasasDecimaisVenda + "}";
                pedido.CasasDecimaisEstoque = "{0:" + pedido.CasasDecimaisEstoque + "}";
                // The cast needs the concrete DTOPedido; any other IDTOPedido implementation
                // throws InvalidCastException, which the catch reports.
                rel.ImpressaoPedidoTermica((GalraRex.DominioProblema.DTO.DTOPedido)pedido, impressora, imprimirDireto);
            }
            catch (Exception ex)
            {

                Retorno ret = new Retorno(false, "Falha ao gerar impressão do pedido!" + Environment.NewLine + "Erro:" + ex.Message);
                throw new InvalidOperationException("Falha ao gerar impressão do pedido!" + Environment.NewLine + "Erro:" + ex.Message, ex);
            }
        }
        
        public void ImpressaoSeparacaoTermica(IDTOPedido pedido, string impressora, bool imprimirDireto)
        {
            try
            {
                FachadaConfiguracaoImpressao fachConfIMP = new FachadaConfiguracaoImpressao();
                RelatorioVendas rel = new RelatorioVendas();
                GalraRex.DominioProblema.Cadastros.ConfiguracaoImpressao confImpressora = new GalraRex.DominioProblema.Cadastros.ConfiguracaoImpressao();

                pedido.ConfiguracaoImpressao = fachConfIMP.ObterConfiguracaoImpressora(impressora);
                pedido.CasasDecimaisVenda = "{0:" + pedido.CasasDecimaisVenda + "}";
                pedido.CasasDecimaisEstoque = "{0:" + pedido.CasasDecimaisEstoque + "}";
                // Same preparation as the order printout; only the report method differs.
                rel.ImpressaoSeparacaoTermica((GalraRex.DominioProblema.DTO.DTOPedido)pedido, impressora, imprimirDireto);
            }
            catch (Exception ex)
            {

                Retorno ret = new Retorno(false, "Falha ao gerar impressão da separação!" + Environment.NewLine + "Erro:" + ex.Message);
                throw new InvalidOperationException("Falha ao gerar impressão da separação!" + Environment.NewLine + "Erro:" + ex.Message, ex);
            }
        }

        public void ImprimirVendasPorEnderecoEstoque(IImpressaoVendasPorEnderecoEstoque impressao)
        {
            try
            {
                FachadaRelatoriosEnderecoEstoque fachRelatorios = new FachadaRelatoriosEnderecoEstoque();
                RelatorioVendas rel = new RelatorioVendas();

                // The interface argument must be a concrete ImpressaoVendasPorEnderecoEstoque. Any
                // other implementation throws InvalidCastException inside the try.
                ImpressaoVendasPorEnderecoEstoque relatorioImpressao = (ImpressaoVendasPorEnderecoEstoque)impressao;
                relatorioImpressao.RelatorioPadrao = rel.ObtenhaDadosRelatorioPadrao();
                // DataInicial and DataFinal are strings parsed under the current culture and
                // reformatted as day/month/year. The period therefore reads the same whatever
                // parsable form they arrived in. An unparsable date stops the report.
                relatorioImpressao.RelatorioPadrao.Periodo = DateTime.Parse(relatorioImpressao.DataInicial).ToString("dd/MM/yyyy") + " a " + DateTime.Parse(relatorioImpressao.DataFinal).ToString("dd/MM/yyyy");
                // The query receives the print object itself and reads its filters there. The rows
                // come back into Vendas.
                relatorioImpressao.Vendas = fachRelatorios.ObterVendasEnderecoEstoque(relatorioImpressao);
                
                rel.ImprimirVendasPorEnderecoEstoque(relatorioImpressao);
            }
            catch (Exception ex)
            {
                Retorno ret = new Retorno(false, "Falha ao gerar impressão de vendas por endereço de estoque!" + Environment.NewLine + "Erro:" + ex.Message);
                throw new InvalidOperationException("Falha ao gerar impressão de vendas por endereço de estoque!" + Environment.NewLine + "Erro:" + ex.Message, ex);
            }
        }
    }
}
