/*
 * Collects movement rows handed over as strings through AdicionarMovimento. On
 * ImprimirResumoMovimentacoesInterop it converts each row into a typed ResumoMovimentacao and
 * prints them all with a period line. The list lives as long as the controller and is not cleared
 * after printing, so a second print includes the earlier rows as well.
 */
using System.Collections.Generic;
using GalraRex.DominioProblema.Relatorios.ResumoMovimentacoes;
using ZalroTro.Relatorios.Fiscal;
using GalraRex.DominioProblema.Cadastros;
using GalraRex.FachadaPersistencia.Fachadas.Cadastros;
using JalteTia.DominioProblema.Constantes;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Seguranca.Contexto;

namespace GalraRex.Controle.Controladores.Relatorios
{
    public class ControladorRelatorioResumoMovimentacoes : IControladorRelatorioResumoMovimentacoes
    {

        /// <summary>
        /// Public list, filled in call order; the printout keeps that order.
        /// </summary>
        public List<IResumoMovimentacaoInterop> Movimentacoes;
        
        public ControladorRelatorioResumoMovimentacoes()
        {
            Movimentacoes = new List<IResumoMovimentacaoInterop>();
        }

        public void AdicionarMovimento(IResumoMovimentacaoInterop movimento)
        {
            Movimentacoes.Add(movimento);
        }

        public void ImprimirResumoMovimentacoesInterop(string dataInicial, string dataFinal)
        {
            RelatorioFiscal relatorio = new RelatorioFiscal();
            ImpressaoResumoMovimentacoes res = new ImpressaoResumoMovimentacoes();
            // The period text joins the two strings unchanged. They are not parsed or checked.
            res.RelatorioPadrao.Periodo = dataInicial + " até " + dataFinal;

            foreach (IResumoMovimentacaoInterop item in Movimentacoes)
            {
                ResumoMovimentacao resumo = new ResumoMovimentacao();
                // Numbers are read with long.Parse and double.Parse under the current culture. For
                // example, "1,5" gives 1.5 where the decimal separator is a comma. A null, empty
                // or non-numeric string throws, so the loop stops and nothing is printed.
                resumo.Sequencia = long.Parse(item.Sequencia);
                resumo.TipoMovimento = item.TipoMovimento;
                resumo.DataEmissao = item.DataEmissao;
                // When an entry date is present, it replaces the issue date in DataEmissao.
                if (item.DataEntrada != null) resumo.DataEmissao = item.DataEntrada;
                resumo.NumeroNota = long.Parse(item.NumeroNota);
                resumo.Modelo = item.Modelo;
                // Serie, the access key and the billing description are copied only when present.
                // Otherwise ResumoMovimentacao keeps its own value.
                if (item.Serie != null) resumo.Serie = item.Serie;
                if (item.ChaveAcesso != null) resumo.ChaveAcesso = item.ChaveAcesso;
                resumo.Destinatario = long.Parse(item.Destinatario);
                resumo.NomeDestinatario = item.NomeDestinatario;
                resumo.FormaFaturamento = long.Parse(item.FormaFaturamento);
                if (item.DescricaoFormaFaturamento != null) resumo.DescricaoFormaFaturamento = item.DescricaoFormaFaturamento;
                resumo.ValorICMS = double.Parse(item.ValorICMS);
                resumo.ValorICMSST = double.Parse(item.ValorICMSST);
                resumo.ValorIPI = double.Parse(item.ValorIPI);
                resumo.ValorSeguro = double.Parse(item.ValorSeguro);
                resumo.ValorProdutos = double.Parse(item.ValorProdutos);
                resumo.ValorFrete = double.Parse(item.ValorFrete);
                resumo.ValorOutros = double.Parse(item.ValorOutros);
                resumo.ValorNota = double.Parse(item.ValorNota);
                res.Movimentacoes.Add(resumo);
            }
            relatorio.ImprimirResumoMovimentacoes(res);
        }        
    }
}
