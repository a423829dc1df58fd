/*
 * Describes one NFS-e movement for interop as a flat set of read-write strings plus two child
 * contracts: the address in LocalPrestacaoServico and the lines in Itens. Dates, quantities and
 * totals are strings, so callers convert and validate them on both sides.
 */
using System.Collections.Generic;

namespace GalraRex.Controle.Controladores.Interopabilidade.interfaces
{
    public interface IMovimentacaoNfseInterop
    {
        #region PROPRIEDADES

        string CodigoMovimentacao { get; set; }

        string Numero { get; set; }

        string DataEmissao { get; set; }

        string DataCompetencia { get; set; }

        string LocalPrestacao { get; set; }

        string NaturezaOperacao { get; set; }

        string OperacaoTributacao { get; set; }

        string NumeroProcesso { get; set; }

        string CodigoVerificacaoRps { get; set; }

        string CodigoPrestador { get; set; }
        string CodigoTomador { get; set; }

        string TipoFrete { get; set; }

        string CodigoTransportadora { get; set; }

        string PlacaVeiculo { get; set; }

        string QtdItens { get; set; }
        /// <summary>
        /// QtdItens and ValorTotal are stored beside Itens, and nothing in this contract keeps them
        /// in step with the list's count or sum.
        /// </summary>
        string ValorTotal { get; set; }

        string Status { get; set; }

        /// <summary>
        /// Separate from the string LocalPrestacao above, and the contract does not link the two.
        /// </summary>
        ILocalPrestacaoServicoInterop LocalPrestacaoServico { get; set; }

        List<IMovimentacaoNfseItemInterop> Itens { get; set; }

        #endregion PROPRIEDADES

        #region METODOS PARA ADICIONAR COLECAO

        /// <summary>
        /// Itens is also settable, so a caller can add one entry here or replace the whole list
        /// through the property.
        /// </summary>
        void ItensAdd(IMovimentacaoNfseItemInterop item);

        #endregion METODOS PARA ADICIONAR COLECAO
    }
}
