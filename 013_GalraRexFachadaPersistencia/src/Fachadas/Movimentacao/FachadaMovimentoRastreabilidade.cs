/*
 * Forwards traceability work for stock movements to a new MapeadorMovimentoRastreabilidade created
 * inside each method. That work includes posting entries and exits, checking stock and
 * identifiers, and adjusting or deleting posted records. Stock addresses are read through
 * MapeadorEnderecoEstoque instead. The class keeps no state and is not a remote object, and apart
 * from RetornarRastreabilidade every result comes straight from a mapper.
 */
using System;
using System.Collections.Generic;
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.FachadaPersistencia.Mapeadores.Movimentacao;
using GalraRex.DominioProblema.Logistica;
using GalraRex.DominioProblema.Movimentacao;
using JalteTia.DominioProblema;
using GalraRex.DominioProblema.Enumeradores;
using JalteTia.Persistencia;
using GalraRex.FachadaPersistencia.Mapeadores.Logistica;

namespace GalraRex.FachadaPersistencia.Fachadas.Movimentacao
{
    public class FachadaMovimentoRastreabilidade
    {
        /// <summary>
        /// Entries return the list produced by the mapper rather than a Retorno, so callers receive
        /// whatever records the mapper hands back for the item and movement type.
        /// </summary>
        public List<IRastreabilidade> LancarRastreabilidadeEntrada(List<IRastreabilidade> rastreabilidades, long item, ETipoMovimento eTipo)
        {
            return new MapeadorMovimentoRastreabilidade().LancarRastreabilidadesEntrada(rastreabilidades, item, eTipo);
        }

        /// <summary>
        /// Both the count of traceability records and the unit quantity go to the mapper, which
        /// alone decides whether stock suffices.
        /// </summary>
        public Boolean VerificarEstoque(string codigoProduto, long qtdRastreabilidades, decimal qtdUnidades)
        {
            MapeadorMovimentoRastreabilidade mapRast = new MapeadorMovimentoRastreabilidade();

            return mapRast.VerificarEstoque(codigoProduto, qtdRastreabilidades, qtdUnidades);
        }

        public Retorno VerificarProdutoRastreabilidade(string codigo)
        {
            MapeadorMovimentoRastreabilidade mapMovRast = new MapeadorMovimentoRastreabilidade();

            return mapMovRast.VerificarProdutoRastreabilidade(codigo);
        }

        public Retorno VerificarUsoIdentificador(string Identificador)
        {
            return new MapeadorMovimentoRastreabilidade().VerificarUsoIdentificador(Identificador);
        }

        public List<IRastreabilidade> ObterRastreabilidadesItem(long lngItem, ETipoMovimento eTipo)
        {
            return new MapeadorMovimentoRastreabilidade().ObterRastreabilidadesItem(lngItem, eTipo);
        }

        public Retorno VerificarSeparacaoAberta(long lngSequenciaMovimento)
        {
            return new MapeadorMovimentoRastreabilidade().VerificarSeparacaoAberta(lngSequenciaMovimento);
        }

        public long ObterCodigoItemOR(long lngItem)
        {
            return new MapeadorMovimentoRastreabilidade().ObterCodigoItemOR(lngItem);
        }

        /// <summary>
        /// Leaving the optional arguments out sends an empty identifier and false to the mapper.
        /// The defaults are not turned into null or any other value here.
        /// </summary>
        public List<IRastreabilidade> ObterRastreabilidades(string strCodigoProduto, string strIdentificador = "", Boolean bolApenasQuantidadeAtual = false)
        {
            return new MapeadorMovimentoRastreabilidade().ObterRastreabilidades(strCodigoProduto, strIdentificador, bolApenasQuantidadeAtual);
        }

        public Rastreabilidade ObterRastreabilidade(long Item, string strIdentificador)
        {
            return new MapeadorMovimentoRastreabilidade().ObterRastreabilidade(Item, strIdentificador);
        }

        public Retorno VerificarAutorizacaoVendaRastreabilidadeFechada(int codigoUsuario)
        {
            return new MapeadorMovimentoRastreabilidade().VerificarAutorizacaoVendaRastreabilidadeFechada(codigoUsuario);
        }

        /// <summary>
        /// The quantity is passed through unchecked, so zero or negative values reach the mapper as
        /// they are.
        /// </summary>
        public Retorno UsarRastreabilidade(long codigoRast, decimal quantidade)
        {
            return new MapeadorMovimentoRastreabilidade().UsarRastreabilidade(codigoRast, quantidade);
        }

        public Retorno LancarRastreabilidadesSaida(List<IRastreabilidade> rasts, long item, ETipoMovimento eTipo)
        {
            return new MapeadorMovimentoRastreabilidade().LancarRastreabilidadesSaida(rasts, item, eTipo);
        }

        /// <summary>
        /// Kit exits go to a separate mapper method from plain exits, with the same list, item and
        /// type arguments.
        /// </summary>
        public Retorno LancarRastreabilidadesSaidaPorKit(List<IRastreabilidade> rasts, long item, ETipoMovimento eTipo)
        {
            return new MapeadorMovimentoRastreabilidade().LancarRastreabilidadesSaidasPorKit(rasts, item, eTipo);
        }

        public Retorno ExcluirRastreabilidades(long lngSequencia, ETipoMovimento eTipo)
        {
            return new MapeadorMovimentoRastreabilidade().ExcluirRastreabilidades(lngSequencia, eTipo);
        }

        /// <summary>
        /// Both quantities are forwarded unchanged; how the adjusted and altered amounts combine is
        /// left to the mapper.
        /// </summary>
        public Retorno AcertarRastreabilidade(long item, decimal qtdeAcertada, decimal qtdeAlterada)
        {
            return new MapeadorMovimentoRastreabilidade().AcertarRastreabilidade(item, qtdeAcertada, qtdeAlterada);
        }


        public Retorno LancarRetornoRastreabilidadesCancelamentoIndustria(List<IRastreabilidade> rasts, long lngItem, ETipoMovimento eTipo)
        {
            return new MapeadorMovimentoRastreabilidade().LancarRetornoRastreabilidadesCancelamentoIndustria(rasts, lngItem, eTipo);
        }

        /// <summary>
        /// Builds an empty Retorno without any mapper or database call; its fields hold whatever
        /// the Retorno constructor sets.
        /// </summary>
        public Retorno RetornarRastreabilidade()
        {
            return new JalteTia.DominioProblema.Retorno();
        }

        /// <summary>
        /// Uses the stock-address mapper from the logistics namespace, written with its full name,
        /// rather than the traceability mapper.
        /// </summary>
        public IEnderecoEstoque ObterEnderecoEstoque(long Codigo)
        {
            return new GalraRex.FachadaPersistencia.Mapeadores.Logistica.MapeadorEnderecoEstoque().ObterEnderecoEstoque(Codigo);
        }
    }
}
