/*
 * Passes every product-characteristic movement operation, whether a write, a stock update on
 * cancellation or a product lookup, to a new MapeadorMovimentoCaracteristicaProduto created for
 * that call. The class holds no state and adds no checks, so each Retorno, list or flag comes back
 * from the mapper unchanged.
 */
using GalraRex.DominioProblema.Logistica;
using GalraRex.DominioProblema.Enumeradores;
using GalraRex.FachadaPersistencia.Mapeadores.Logistica;
using GalraRex.DominioProblema.Movimentacao;
using JalteTia.DominioProblema;
using System.Collections.Generic;
using System;

namespace GalraRex.FachadaPersistencia.Fachadas.Movimentacao
{
    public class FachadaMovimentoCaracteristica
    {
        /// <summary>
        /// Each call builds a fresh mapper, so nothing carries over between an Incluir and a later
        /// Alterar.
        /// </summary>
        public Retorno Incluir(MovimentoCaracteristicaProduto movimento)
        {
            return new MapeadorMovimentoCaracteristicaProduto().Criar(movimento);
        }

        public Retorno IncluirPorLista(List<MovimentoCaracteristicaProduto> movimento, long CodigoApontamentoProduto)
        {
            return new MapeadorMovimentoCaracteristicaProduto().CriarPorLista(movimento, CodigoApontamentoProduto);
        }

        public Retorno Alterar(MovimentoCaracteristicaProduto movimento)
        {
            return new MapeadorMovimentoCaracteristicaProduto().Editar(movimento);
        }

        public CaracteristicaProduto ObterCaracteristicaProdutoPorProduto(string CodigoProduto)
        {
            return new MapeadorMovimentoCaracteristicaProduto().ObterCaracteristicaProdutoPorProduto(CodigoProduto);
        }

        public Boolean VerificarProdutoUtilizaGrade(string CodigoProduto)
        {
            return new MapeadorMovimentoCaracteristicaProduto().VerificarprodutoUtilizaGrade(CodigoProduto);
        }

        public Retorno ExcluirMovimentoCaracteristicaPorCodigoMovimento(long CodigoMovimento)
        {
            return new MapeadorMovimentoCaracteristicaProduto().ExcluirMovimentoCaracteristicaPorCodigoMovimento(CodigoMovimento);
        }

        /// <summary>
        /// The status argument is forwarded as given; this facade does not choose which status a
        /// cancellation writes.
        /// </summary>
        public Retorno AtualizarEstoqueGradeParaCancelamentoApontamento(List<MovimentoCaracteristicaProduto> movimento, EStatusMovimentoCaracteristica Status)
        {
            return new MapeadorMovimentoCaracteristicaProduto().AtualizarEstoqueGradeParaCancelamentoApontamento(movimento,Status);
        }

        /// <summary>
        /// Filtering by both movement code and status happens in the mapper; no further filtering
        /// happens here.
        /// </summary>
        public List<MovimentoCaracteristicaProduto> ObterMovimentoCaracteristicaPorCodigoMovimento(long CodigoMovimento, EStatusMovimentoCaracteristica status)
        {
            return new MapeadorMovimentoCaracteristicaProduto().ObterMovimentoCaracteristicaPorCodigoMovimento(CodigoMovimento, status);
        }
    }
}
