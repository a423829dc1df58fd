/*
 * Describes the service order report screen: it displays a list of orders and exposes a date range
 * and status checkboxes.
 */
using System.Collections.Generic;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Apresentacao.Interfaces;

namespace JalreDex.Controle.Interfaces.CIH
{
    public interface IFrmRelatorioOS : ITela
    {
        void ExibaOrdensServico(IList<IOrdemServico> listaOrdensServico);

        /// <summary>
        /// The dates are strings and get-only, so the controller reads them but cannot set them.
        /// </summary>
        string DataInicial { get; }
        string DataFinal { get; }

        /// <summary>
        /// StatusOS and StatusVenda each head a group of sub-flags, the OS states and the sale
        /// states below them.
        /// </summary>
        bool StatusOS { get; set; }
        bool StatusOSAberta { get; set; }
        bool StatusOSCancelada { get; set; }
        bool StatusOSFechada { get; set; }
        bool StatusVenda { get; set; }
        bool StatusVendaPendente { get; set; }
        bool StatusVendaCancelada { get; set; }
        bool StatusVendaFaturada { get; set; }
        bool StatusVendaDevolvida { get; set; }

    }
}
