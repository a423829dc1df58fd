/*
 * Describes an NFS-e movement header and its service lines. The header carries dates, parties,
 * transport data and totals, along with a list of IMovimentacaoNfseItem. Each item repeats the
 * header's CodigoMovimentacao, so lines can be matched to their header.
 */
using System;
using System.Collections.Generic;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao
{
    public interface IMovimentacaoNfse
    {
        long CodigoMovimentacao { get; set; }
        string Numero { get; set; }
        DateTime DataEmissao { get; set; }
        DateTime DataCompetencia { get; set; }
        int LocalPrestacao { get; set; }
        string NaturezaOperacao { get; set; }
        string OperacaoTributacao { get; set; }
        string NumeroProcesso { get; set; }
        string CodigoVerificacaoRps { get; set; }
        string CodigoPrestador { get; set; }
        string CodigoTomador { get; set; }
        int TipoFrete { get; set; }
        string CodigoTransportadora { get; set; }
        string PlacaVeiculo { get; set; }
        /// <summary>
        /// QtdItens and ValorTotal sit beside the Itens list, and nothing in this contract keeps
        /// them in step. Code that adds or removes items must update both totals as well.
        /// </summary>
        long QtdItens { get; set; }
        double ValorTotal { get; set; }
        int Status { get; set; }
        List<IMovimentacaoNfseItem> Itens { get; set; }
    }

    /// <summary>
    /// All money and quantity fields are doubles. Copying values from IServicoGrade's decimal
    /// fields therefore needs an explicit cast.
    /// </summary>
    public interface IMovimentacaoNfseItem
    {
        long CodigoMovimentacao { get; set; }
        string CodigoServico { get; set; }
        string DescricaoServico { get; set; }
        string Unidade { get; set; }
        double Quantidade { get; set; }
        double ValorUnitario { get; set; }
        double Desconto { get; set; }
        double ValorTotal { get; set; }
        double ValorPis { get; set; }
        double ValorCofins { get; set; }
        double ValorInss { get; set; }
        double ValorIr { get; set; }
        double ValorCsll { get; set; }
        double ValorIss { get; set; }
        double ValorRetencoesFederais { get; set; }
        double ValorLiquido { get; set; }

        /// <summary>
        /// Each rate pairs with the tax value of the same name above; for example, AliquotaIss goes
        /// with ValorIss.
        /// </summary>
        double AliquotaPis { get; set; }
        double AliquotaCofins { get; set; }
        double AliquotaInss { get; set; }
        double AliquotaIr { get; set; }
        double AliquotaCsll { get; set; }
        double AliquotaIss { get; set; }
    }
}
