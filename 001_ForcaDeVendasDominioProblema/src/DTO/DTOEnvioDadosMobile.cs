/*
 * Bundles what is sent for one seller code: lists of clients, non-sale reasons, movements and
 * visit schedules, plus a product version. No list is created here, so each stays null until
 * assigned.
 */
using System.Collections.Generic;
using ForcaDeVendas.DominioProblema.Mobilidade;

namespace ForcaDeVendas.DominioProblema.DTO
{
   public class DTOEnvioDadosMobile
    {
        public long CodigoVendedor { get; set; }
        public List<ClienteMbl> Clientes { get; set; }
        public List<MotivoNaoVendaCliente> Motivos { get; set; }
        public List<MovimentacaoMbl> Movimentacoes { get; set; }
        public List<AgendaVisita> Agendamentos { get; set; }
        public VersaoProdutos Versao { get; set; }

       
    }
}
