/*
 * Turns an interop NFS-e movement into a domain MovimentacaoNfse with its item list.
 * ObterMovimentacaoNfse fills the header first. Numeric and date values go through the
 * UtilitarioMapeador converters, and the other values are copied as they are. It then gives the
 * result a new item list and maps each interop item into a MovimentacaoNfseItem in the same way.
 * The adapter keeps no state, so one instance can serve any number of calls.
 */
using System.Collections.Generic;
using GalraRex.Controle.Controladores.Interopabilidade.interfaces;
using GalraRex.FachadaPersistencia.Uteis;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.DominioProblema.Movimentacao;

namespace GalraRex.Controle.Controladores.Interopabilidade
{
    public class AdapterMovimentacaoNfseInterop
    {
        /// <summary>
        /// Builds the result in one pass: header by object initializer, then items. Any failure in
        /// a UtilitarioMapeador conversion propagates to the caller, because nothing here catches
        /// it.
        /// </summary>
        public IMovimentacaoNfse ObterMovimentacaoNfse(IMovimentacaoNfseInterop movimentacaoInterop)
        {
            var movimentacaoCompleta = new MovimentacaoNfse
            {
                CodigoMovimentacao = UtilitarioMapeador.ConverterValorParaLong(movimentacaoInterop.CodigoMovimentacao),
                CodigoPrestador = movimentacaoInterop.CodigoPrestador,
                CodigoTomador = movimentacaoInterop.CodigoTomador,
                CodigoTransportadora = movimentacaoInterop.CodigoTransportadora,
                CodigoVerificacaoRps = movimentacaoInterop.CodigoVerificacaoRps,
                DataCompetencia = UtilitarioMapeador.ConverterValorParaData(movimentacaoInterop.DataCompetencia),
                DataEmissao = UtilitarioMapeador.ConverterValorParaData(movimentacaoInterop.DataEmissao),
                LocalPrestacao = UtilitarioMapeador.ConverterValorParaInteiro(movimentacaoInterop.LocalPrestacao),
                NaturezaOperacao = movimentacaoInterop.NaturezaOperacao,
                Numero = movimentacaoInterop.Numero,
                NumeroProcesso = movimentacaoInterop.NumeroProcesso,
                OperacaoTributacao = movimentacaoInterop.OperacaoTributacao,
                PlacaVeiculo = movimentacaoInterop.PlacaVeiculo,
                QtdItens = UtilitarioMapeador.ConverterValorParaLong(movimentacaoInterop.QtdItens),
                Status = UtilitarioMapeador.ConverterValorParaInteiro(movimentacaoInterop.Status),
                TipoFrete = UtilitarioMapeador.ConverterValorParaInteiro(movimentacaoInterop.TipoFrete),
                ValorTotal = UtilitarioMapeador.ConverterValorParaDouble(movimentacaoInterop.ValorTotal),
            };


            // The list is always assigned before the item check, so callers get an empty, non-null
            // Itens even when the input has no items.
            movimentacaoCompleta.Itens = new List<IMovimentacaoNfseItem>();
            // Reads Count directly, so the interop movement must have a non-null Itens. With zero
            // items the loop is skipped and the empty list from the line above is returned.
            if (movimentacaoInterop.Itens.Count > 0)
            {
                foreach (var movimentacaoItemInterop in movimentacaoInterop.Itens)
                {
                    // Each item takes its own CodigoMovimentacao from the interop item and is not
                    // copied from the header. Totals, taxes and rates are all converted through
                    // ConverterValorParaDouble, and the text fields are copied unchanged.
                    var itemMovimentacao = new MovimentacaoNfseItem()
                    {
                        CodigoMovimentacao =
                            UtilitarioMapeador.ConverterValorParaLong(movimentacaoItemInterop.CodigoMovimentacao),
                        CodigoServico = movimentacaoItemInterop.CodigoServico,
                        DescricaoServico = movimentacaoItemInterop.DescricaoServico,
                        Desconto = UtilitarioMapeador.ConverterValorParaDouble(movimentacaoItemInterop.Desconto),
                        Quantidade = UtilitarioMapeador.ConverterValorParaDouble(movimentacaoItemInterop.Quantidade),
                        Unidade = movimentacaoItemInterop.Unidade,
                        ValorCofins = UtilitarioMapeador.ConverterValorParaDouble(movimentacaoItemInterop.ValorCofins),
                        ValorCsll = UtilitarioMapeador.ConverterValorParaDouble(movimentacaoItemInterop.ValorCsll),
                        ValorInss = UtilitarioMapeador.ConverterValorParaDouble(movimentacaoItemInterop.ValorInss),
                        ValorIr = UtilitarioMapeador.ConverterValorParaDouble(movimentacaoItemInterop.ValorIr),
                        ValorIss = UtilitarioMapeador.ConverterValorParaDouble(movimentacaoItemInterop.ValorIss),
                        ValorLiquido = UtilitarioMapeador.ConverterValorParaDouble(movimentacaoItemInterop.ValorLiquido),
                        ValorPis = UtilitarioMapeador.ConverterValorParaDouble(movimentacaoItemInterop.ValorPis),
                        ValorRetencoesFederais =
                            UtilitarioMapeador.ConverterValorParaDouble(movimentacaoItemInterop.ValorRetencoesFederais),
                        ValorTotal = UtilitarioMapeador.ConverterValorParaDouble(movimentacaoItemInterop.ValorTotal),
                        ValorUnitario =
                            UtilitarioMapeador.ConverterValorParaDouble(movimentacaoItemInterop.ValorUnitario),
                        AliquotaCofins =
                            UtilitarioMapeador.ConverterValorParaDouble(movimentacaoItemInterop.AliquotaCofins),
                        AliquotaCsll = UtilitarioMapeador.ConverterValorParaDouble(movimentacaoItemInterop.AliquotaCsll),
                        AliquotaInss = UtilitarioMapeador.ConverterValorParaDouble(movimentacaoItemInterop.AliquotaInss),
                        AliquotaIr = UtilitarioMapeador.ConverterValorParaDouble(movimentacaoItemInterop.AliquotaIr),
                        AliquotaIss = UtilitarioMapeador.ConverterValorParaDouble(movimentacaoItemInterop.AliquotaIss),
                        AliquotaPis = UtilitarioMapeador.ConverterValorParaDouble(movimentacaoItemInterop.AliquotaPis),
                    };
                    // Items are appended in the order the interop collection enumerates them. For
                    // example, three interop items give Itens.Count == 3 in that same order.
                    movimentacaoCompleta.Itens.Add(itemMovimentacao);
                }
            }
            // Returns the concrete MovimentacaoNfse through the IMovimentacaoNfse interface.
            return movimentacaoCompleta;
        }
    }
}
