/*
 * Copies a lot entry from its text-based interop form into an automatic launch domain object and
 * publishes that object through a static field. SalveInformacoesLote converts each value with
 * Convert or float.Parse into the instance's lancamento, which the domain factory creates when the
 * object is constructed. It then stores that object in _lancamento. Because _lancamento is static,
 * the Lancamento property of every ChamdorInterop returns the object from the most recent call.
 */
using GalraRex.Controle.Controladores.Interopabilidade.interfaces;
using GalraRex.PrototipoCriador.Criadores.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using System;

namespace GalraRex.Controle.Controladores.Interopabilidade
{
    public class ChamdorInterop : IChamdorInterop
    {
        public void SalveInformacoesLote(ILancamentoInteropabilidade InteropabilidadeLancamento)
        {
            // The whole copy runs only when QuantidadeEntrada is non-null. Otherwise lancamento
            // keeps whatever it held and is still published below.
            if (InteropabilidadeLancamento.QuantidadeEntrada != null)
            {
                // Convert.ToInt32 and Convert.ToDateTime return 0 and DateTime.MinValue for a null
                // string. Non-numeric or non-date text throws.
                lancamento.codigoCliente = Convert.ToInt32(InteropabilidadeLancamento.CodigoCliente);
                lancamento.codigoFornecedor = Convert.ToInt32(InteropabilidadeLancamento.CodigoFornecedor);
                lancamento.codigoProduto = InteropabilidadeLancamento.CodigoProduto;
                lancamento.codigoUsuario = Convert.ToInt32(InteropabilidadeLancamento.CodigoUsuario);
                lancamento.dataEmissao = Convert.ToDateTime(InteropabilidadeLancamento.DataEmissao);
                lancamento.dataVencimento = Convert.ToDateTime(InteropabilidadeLancamento.DataVencimento);
                lancamento.dataFabricacao = Convert.ToDateTime(InteropabilidadeLancamento.DataFabricacao);
                // The time comes from the system clock at the moment of the call, so the interop
                // HoraEmissao value is not used.
                lancamento.horaEmissao = string.Format(DateTime.Now.ToString("HH:mm:ss"));
                // Reads the auto-property IdentificadorLote, not Identificadorlote, which is
                // backed by _identificadorlote.
                lancamento.identificadorLote = Convert.ToInt32(InteropabilidadeLancamento.IdentificadorLote);
                lancamento.loteSequencia = Convert.ToInt32(InteropabilidadeLancamento.LoteSequencia);
                lancamento.numeroLote = InteropabilidadeLancamento.NumeroLote;
                lancamento.numeroPedido = Convert.ToInt32(InteropabilidadeLancamento.NumeroPedido);
                // float.Parse throws on null or non-numeric text and uses the current culture. All
                // five quantity and price fields must therefore hold numbers valid in that
                // culture.
                lancamento.precoConsumidor = float.Parse(InteropabilidadeLancamento.PrecoConsumidor);
                lancamento.quantidadeAtual = float.Parse(InteropabilidadeLancamento.QuantidadeAtual);
                lancamento.quantidadeDaNota = float.Parse(InteropabilidadeLancamento.QuantidadeDaNota);
                lancamento.quantidadeEntrada = float.Parse(InteropabilidadeLancamento.QuantidadeEntrada);
                lancamento.quantidadeSaida = float.Parse(InteropabilidadeLancamento.QuantidadeSaida);
                // Reads the auto-property SequenciReferencia, not SequenciaReferencia, which is
                // backed by _sequenciaReferencia.
                lancamento.sequenciReferencia = Convert.ToInt32(InteropabilidadeLancamento.SequenciReferencia);
                lancamento.sequencia = Convert.ToInt32(InteropabilidadeLancamento.Sequencia);
                lancamento.status = InteropabilidadeLancamento.Status;
                lancamento.Empresa = Convert.ToInt32(InteropabilidadeLancamento.Empresa);

            }

            // Publishes this instance's object to the static field, replacing whatever an earlier
            // call stored.
            _lancamento = lancamento;
        }

        /// <summary>
        /// Created once per ChamdorInterop, so repeated calls on one instance overwrite fields on
        /// the same object.
        /// </summary>
        private ILancamentoAutomatico lancamento = CriadorDominioDoProblemaLancamentoAutomatico.CrieLancamentoAutomatico();


        /// <summary>
        /// Static, so one value is shared by all instances and replaced by each
        /// SalveInformacoesLote call or Lancamento set.
        /// </summary>
        private static ILancamentoAutomatico _lancamento;
        public ILancamentoAutomatico Lancamento
        {
            get { return _lancamento; }
            set { _lancamento = value; }
        }
        public ILancamentoInteropabilidade LancamentoIteropabilidade { get; set; }
    }
}
