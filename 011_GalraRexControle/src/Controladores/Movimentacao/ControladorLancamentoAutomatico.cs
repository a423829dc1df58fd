/*
 * Turns one entry read through the interop caller into a run of serial-numbered automatic
 * postings, one per number from the start value up to but not including the end value, and saves
 * them in one facade call. montar derives the end value as start plus the note quantity, which is
 * the same range length Salvar requires before it builds anything. AjudaUsuario shows the help
 * text that explains this. Salvar reports its outcome by message and returns false only when an
 * exception is raised.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using GalraRex.Controle.Interfaces.CIH.Movimentacao;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao;
using GalraRex.PrototipoCriador.Criadores.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Criadores.Fachada.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Enumeradores.Apresentacao;
using GalraRex.Controle.Controladores.Interopabilidade;
using GalraRex.Controle.Controladores.Interopabilidade.interfaces;

namespace GalraRex.Controle.Controladores.Movimentacao
{
    /// <summary>
    /// Classe que controla o adaptador todos os mensagens que vem do sistema ou que é enviadas pelo sistema.
    /// </summary>
    public class ControladorLancamentoAutomatico : IControladorLancamentoAutomatico
    {
        /// <summary>
        /// Field que guarda a classe que intermedia a troca de mensagens com lançamento automático
        /// </summary>
        IChamdorInterop chamador = new ChamdorInterop();

        /// <summary>
        /// Cria as mensagens que serão enviadas a usuario com referencia as operação de número de série.
        /// </summary>
        /// <param name="valorInicial">Número inicial dos números de séries.</param>
        /// <param name="valorFinal">Número final dos números de séries</param>
        /// <returns>Retonar se a operção foi concluida</returns>
        public bool Salvar(string valorInicial, string valorFinal)
        {
            // Any exception inside this block is swallowed and turns into a false return, whether
            // it comes from parsing the inputs, reading the interop entry or saving through the
            // facade.
            try
            {
                // Convert.ToInt32 turns a null string into 0 but throws on text that is not an
                // integer; valor is the loop counter and loteSeq is the number written into each
                // record.
                int valor = Convert.ToInt32(valorInicial);
                int valorF = Convert.ToInt32(valorFinal);
                int loteSeq = valor;
                // v is the count of numbers in the half-open range from valor to valorF; for
                // example, 1000 to 1005 gives 5.
                var v = (valorF - valor);

                // The range is accepted only when its length equals the note quantity cast to int;
                // otherwise nothing is saved and the warning below is shown.
                if (((int)chamador.Lancamento.quantidadeDaNota).Equals(v))
                {

                    IFachadaLancamentoAutomatico fachada = CriadorFachadaLancamentoAutomatico.CriaFachadaLancamentoAutomatico();

                    // Records are collected first and handed to the facade together, so nothing
                    // reaches it if building any record fails.
                    IList<ILancamentoAutomatico> lancamento = new List<ILancamentoAutomatico>();

                    // The upper bound is exclusive: from 1000 to 1005 the loop runs five times and
                    // writes 1000 to 1004. With a quantity of 0 and equal inputs, it never runs
                    // and an empty list is saved.
                    while (valor < valorF)
                    {
                        // Every field except numeroLote is copied unchanged from the same interop
                        // entry, including loteSequencia, so the records differ only in their lot
                        // number.
                        ILancamentoAutomatico dominio = CriadorDominioDoProblemaLancamentoAutomatico.CrieLancamentoAutomatico();
                        dominio.codigoCliente = chamador.Lancamento.codigoCliente;
                        dominio.codigoFornecedor = chamador.Lancamento.codigoFornecedor;
                        dominio.codigoProduto = chamador.Lancamento.codigoProduto;
                        dominio.codigoUsuario = chamador.Lancamento.codigoUsuario;
                        dominio.dataEmissao = chamador.Lancamento.dataEmissao;
                        dominio.dataFabricacao = chamador.Lancamento.dataFabricacao;
                        dominio.dataVencimento = chamador.Lancamento.dataVencimento;
                        dominio.horaEmissao = chamador.Lancamento.horaEmissao;
                        dominio.identificadorLote = chamador.Lancamento.identificadorLote;
                        dominio.loteSequencia = chamador.Lancamento.loteSequencia;
                        dominio.numeroPedido = chamador.Lancamento.numeroPedido;
                        dominio.precoConsumidor = chamador.Lancamento.precoConsumidor;
                        dominio.quantidadeAtual = chamador.Lancamento.quantidadeAtual;
                        dominio.quantidadeDaNota = chamador.Lancamento.quantidadeDaNota;
                        dominio.quantidadeEntrada = chamador.Lancamento.quantidadeEntrada;
                        dominio.quantidadeSaida = chamador.Lancamento.quantidadeSaida;
                        dominio.sequenciReferencia = chamador.Lancamento.sequenciReferencia;
                        dominio.sequencia = chamador.Lancamento.sequencia;
                        dominio.status = chamador.Lancamento.status;
                        dominio.Empresa = chamador.Lancamento.Empresa;
                        // The invariant culture keeps the lot number text independent of the
                        // machine's regional settings.
                        dominio.numeroLote = loteSeq.ToString(CultureInfo.InvariantCulture);
                        // loteSeq and valor start equal and advance together, so each record's
                        // number equals the loop counter on that pass.
                        loteSeq++;
                        valor++;
                        lancamento.Add(dominio);
                    }
                    fachada.SalvarLancamentoAutomatico(lancamento);
                    // The message quotes the inputs as the user typed them, not the parsed values.
                    GerenciadorMensagem.Instancia.PubliqueMensagem("Mensagem", "\t Os numeros de series foram gerados automáticamente \r\n  do " + valorInicial + " ao " + valorFinal + "\r\n ", EnumeradorTipoMensagem.INFORMATIVA);
                }
                else
                {
                    // After this warning the method still reaches the return of true; only an
                    // exception yields false.
                    GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção", "\t O intervalor de valores informados e maior \r\n que o valor informando na quantidade de entrada\r\n por favor tente novamente", EnumeradorTipoMensagem.ADVERTENCIA);
                }
                
            }
            catch (Exception ex)
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// Cria operação que exibi msgm de ajuda aos usuarios
        /// </summary>
        public void AjudaUsuario()
        {
            // The help text tells the user to enter only the smallest serial number; the end value
            // comes from the quantity given on the note entry screen.
            GerenciadorMensagem.Instancia.PubliqueMensagem("Ajuda ao usuário",
                                                           "\t Para a ultização da tela corretamente é \r\n"+
                                                            "nescessario informa o valor inicial. O valor final será \r\n"+
                                                            "preechido automáticamente, com base na quantidade de entrada da nota. \r\n"+
                                                            "Exemplo: Caso você tenha informado na tela Movimento nota fiscal a \r\n"+
                                                            "entrada com valor de 1000, você deve colocar no campo valor inicial, \r\n"+
                                                            "o menor valor dos numeros de series. dessa forma o sistema irá gerar automáticamente \r\n"+
                                                            "a sequencia dos numeros de series",
                                                            EnumeradorTipoMensagem.INFORMATIVA);
        }

        /// <summary>
        /// Calcula os valores limite de valor dos números de séries
        /// </summary>
        /// <param name="valorInicial">valor minimo de numeros de series</param>
        /// <returns>Retornas um valor calculado</returns>
        public string montar(string valorInicial)
        {
            // int.Parse throws on empty or non-numeric text, and nothing here catches it, so the
            // exception goes to the caller.
            int v  = int.Parse(valorInicial);
            int f = (int)chamador.Lancamento.quantidadeDaNota;
            // The end value is start plus quantity: start 1000 with quantity 5 gives 1005, the
            // same range length that Salvar checks.
            f+= v;
            return f.ToString();
        
        }
    }
}
