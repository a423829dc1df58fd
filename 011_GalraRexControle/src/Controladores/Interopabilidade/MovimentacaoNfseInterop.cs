/*
 * Carries one service invoice movement across an interop boundary, with every scalar value,
 * including dates, quantities and totals, held as a string. It also carries a service location
 * object and a list of item records. The list may stay null until the first ItensAdd call, so
 * readers of Itens must allow for null.
 */
using System.Collections.Generic;
using GalraRex.Controle.Controladores.Interopabilidade.interfaces;

namespace GalraRex.Controle.Controladores.Interopabilidade
{
    public class MovimentacaoNfseInterop : IMovimentacaoNfseInterop
    {
        public string CodigoMovimentacao { get; set; }
        public string Numero { get; set; }
        public string DataEmissao { get; set; }
        public string DataCompetencia { get; set; }
        public string LocalPrestacao { get; set; }
        public string NaturezaOperacao { get; set; }
        public string OperacaoTributacao { get; set; }
        public string NumeroProcesso { get; set; }
        public string CodigoVerificacaoRps { get; set; }
        public string CodigoPrestador { get; set; }
        public string CodigoTomador { get; set; }
        public string TipoFrete { get; set; }
        public string CodigoTransportadora { get; set; }
        public string PlacaVeiculo { get; set; }
        public string QtdItens { get; set; }
        public string ValorTotal { get; set; }
        public string Status { get; set; }

        public ILocalPrestacaoServicoInterop LocalPrestacaoServico { get; set; }
        public List<IMovimentacaoNfseItemInterop> Itens { get; set; }

        /// <summary>
        /// The list is created on the first call only. A list assigned through the Itens setter is
        /// kept and appended to, not replaced.
        /// </summary>
        public void ItensAdd(IMovimentacaoNfseItemInterop item)
        {
            if (this.Itens == null)
                this.Itens = new List<IMovimentacaoNfseItemInterop>();

            this.Itens.Add(item);
        }
    }
}
