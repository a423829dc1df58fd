/*
 * Lays out a service order as text lines for the report viewer: company, a header with dates and
 * status, description, laboratory, the prescription block, traced products, observation, technical
 * manager and an optional footer. It then shows them titled with the order code. The
 * three-argument overload is the same layout with no footer.
 */
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.CIH_WinForms.Relatorios
{
    /// <summary>
    /// The service order as sent to the laboratory: sale, patient, prescriber, prescription,
    /// products and the technical manager in office.
    /// </summary>
    public class RelatorioOS : VisualizadorRelatorio, IRelatorioOS
    {
        public void ApresentaPrescricao(IOrdemServico Os, IMovimentacao movimentacao, IResponsavelTecnico responsavelTecnico)
        {
            ApresentaPrescricao(Os, movimentacao, responsavelTecnico, null);
        }

        public void ApresentaPrescricao(IOrdemServico Os, IMovimentacao Venda, IResponsavelTecnico responsavelTecnico, string txtRodape)
        {
            List<string> linhas = new List<string>();
            // The company line is skipped when there is no sale or the sale has no company. Os
            // itself is used without a check.
            if (Venda != null && Venda.Empresa != null)
                linhas.Add(Venda.Empresa.Nome);
            linhas.Add(string.Format("Ordem de Serviço {0}   Data {1}   Previsão {2}   Situação {3}", Os.Codigo, Data(Os.Data), Data(Os.DataPrevisao), Os.Status));
            linhas.Add("Descrição: " + Os.Descricao);
            linhas.Add("Laboratório: " + Os.NomeLaboratorio);
            linhas.AddRange(LinhasPrescricao(Os.Prescricao));
            linhas.Add(string.Empty);
            linhas.Add("Produtos:");
            // Each traceability record becomes one indented product line; a null collection leaves
            // the Produtos heading with nothing under it.
            if (Os.Rastreabilidades != null)
                foreach (IRastreabilidade item in Os.Rastreabilidades)
                    linhas.Add(string.Format("  {0} - {1} {2}  Qtde {3}", item.CodigoProduto, item.DescricaoProduto, item.MarcaProduto, item.QuantidadeProduto));
            linhas.Add(string.Empty);
            linhas.Add("Observação: " + Os.Observacao);
            if (responsavelTecnico != null)
                linhas.Add("Responsável Técnico: " + responsavelTecnico.Nome + " - Reg. " + responsavelTecnico.RegOrgao);
            // A null or empty footer adds nothing, not even the blank separator line.
            if (!string.IsNullOrEmpty(txtRodape))
            {
                linhas.Add(string.Empty);
                linhas.Add(txtRodape);
            }
            Apresente("Ordem de Serviço " + Os.Codigo, linhas);
        }
    }
}
