/*
 * A listing report of a single financial average simulation, with a caption naming the simulation
 * and its due-date and payment items in one list.
 */
using System.Linq;
using GalraRex.CIH_WinForms.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;

namespace GalraRex.CIH_WinForms.Financeiro.Relatorios
{
    /// <summary>
    /// Financial average simulation: its due dates, then its payments, one line each.
    /// </summary>
    public class RelatorioSimuladorMediaFinanceira : RelatorioListagem
    {
        public RelatorioSimuladorMediaFinanceira()
        {
            DisplayName = "Simulador de Média Financeira";
            // Each column name is a property read from each line, so both kinds of item are read
            // by these names.
            DefinaColunas("Numero", "Descricao", "DataVencimento", "Dias", "Valor", "ValorTotal", "MediaDias", "MediaVencimento");
        }

        public void DefinirDadosRelatorio(IMediaFinanceira simulacao)
        {
            // The caption adds the simulation's identifier and description to the fixed title.
            DisplayName = "Simulador de Média Financeira " + simulacao.Identificador + " - " + simulacao.Decricao;
            // The due-date items come first and the payment items after them, joined into one list
            // that becomes the data source.
            DataSource = simulacao.ItensVencimento.Concat(simulacao.ItensPagamento).ToList();
        }
    }
}
