/*
 * Builds bank payment slips (boletos) from financial titles, stores them, renders their PDF files,
 * e-mails them, writes remittance files and reads bank return files. The generation paths take the
 * next sequence number from the slip configuration and check it with VerificarNossoNumero. Each
 * slip is then filled by ObterBoletoPreenchido, which gathers messages and the fine, interest,
 * discount and protest instructions, and converted to an adapter to get the formatted number and
 * digitable line. The slip is then persisted, its title is marked printed and the next free number
 * is stored. GeracaoBoleto is the request state shared by these steps: callers set its flags and
 * titles first, and ObterInstrucoesCodigoProtesto rewrites its Protestar flag for each slip.
 * Failures come back as Retorno objects or, in the sale and service entry points, as numeric
 * codes.
 */
using BoletoConector.Adapters;
using BoletoConector.Utilitarios;
using GalraRex.DominioProblema.Papel;
using GalraRex.DominioProblema.Financeiro;
using GalraRex.FachadaPersistencia.Fachadas;
using GalraRex.FachadaPersistencia.Fachadas.Financeiro;
using MivoZa.DominioProblema.Entidades;
using MivoZa.DominioProblema.Movimentações;
using MivoZa.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;
using JalteTia.DominioProblema.Constantes;
using JalteTia.Utilitarios;
using JalteTia.Utilitarios.Logger;
using JalteTia.Seguranca.Contexto;
using System;
using System.Collections.Generic;
using System.Linq;
using BoletoConector.Enumeradores;
using MivoZa.DominioProblema.Enumeradores;
using MivoZa.Controle.Utilitarios;

namespace MivoZa.Controle.Processos
{
    /// <summary>
    /// Holds only static members, so it works as a stateless set of slip procedures; each call
    /// creates its own persistence facades.
    /// </summary>
    public abstract class ProcessosBoleto
    {
        /// <summary>
        /// Resolves a message's dynamic reference against the title. VencimentoAnoMesBoleto joins
        /// month and year without zero padding, so a due month of 3 gives "3/" followed by the year
        /// number; the invoice and client-name cases copy title fields, and any other type yields
        /// an empty string.
        /// </summary>
        private static string ObterReferenciaDinamica(TituloFinanceiro titulo, ReferenciaMensagem referencia)
        {
            switch (referencia.Tipo)
            {
                case ETipoReferencia.VencimentoAnoMesBoleto:
                    return titulo.DataVencimento.Month.ToString() + "/" + titulo.DataVencimento.Year.ToString();

                case ETipoReferencia.NotaFiscalEntradaPoraVenda:
                    return titulo.NumeroNF;

                case ETipoReferencia.NomeClienteBoleto:
                    return titulo.NomeConveniado;

                default:
                    return "";
            }
        }

        /// <summary>
        /// Builds the printed message list in a fixed order: configured default lines when
        /// ImprimirMensagensPadrao is set, then the request-wide messages, then the optional
        /// location line, then the title's own messages. Reordering these blocks changes the order
        /// in which the lines appear on the slip.
        /// </summary>
        private static List<MensagemBoleto> ObterMensagens(GeracaoBoleto geracaoBoleto, TituloBoleto titulo)
        {
            List<MensagemBoleto> mensagens = new List<MensagemBoleto>();

            // Default lines carry plain text only, with an empty free reference and a zero value.
            if (geracaoBoleto.ImprimirMensagensPadrao)
            {
                foreach (string linha in geracaoBoleto.Configuracao.Mensagens)
                {
                    MensagemBoleto msg = new MensagemBoleto();
                    msg.Mensagem = linha;
                    msg.ReferenciaLivre = "";
                    msg.Valor = 0;
                    mensagens.Add(msg);
                }
            }

            // The request's MensagemBoleto objects are updated in place and added by reference,
            // not copied.
            foreach (MensagemBoleto msg in geracaoBoleto.MensagensGeral)
            {
                // Only messages that have a reference get their free text recomputed; the others
                // keep whatever ReferenciaLivre they already had.
                if (msg.Referencia != null)
                {
                    msg.ReferenciaLivre = ObterReferenciaDinamica(titulo.Titulo, msg.Referencia);
                }

                mensagens.Add(msg);
            }

            // The location line uses the title's client name as its reference text.
            if (geracaoBoleto.ImprimirPontoLocacao)
            {
                MensagemBoleto msg = new MensagemBoleto();
                msg.Mensagem = "PONTO DE LOCAÇÃO";
                msg.ReferenciaLivre = titulo.Titulo.NomeConveniado;
                msg.Valor = 0;
                mensagens.Add(msg);
            }

            // Per-title messages go last and are also resolved against this same title.
            foreach (MensagemBoleto msg in titulo.Mensagens)
            {
                if (msg.Referencia != null)
                {
                    msg.ReferenciaLivre = ObterReferenciaDinamica(titulo.Titulo, msg.Referencia);
                }

                mensagens.Add(msg);
            }

            return mensagens;
        }

        /// <summary>
        /// Fills protest, fine, interest and discount on a slip that is already populated. It reads
        /// boleto.Pagador and boleto.Configuracao, so ObterBoletoPreenchido must set those first.
        /// Each charge applies only when its request flag is on, and a positive client value takes
        /// precedence over the general parameter.
        /// </summary>
        private static void ObterInstrucoesCobranca(GeracaoBoleto geracaoBoleto, Boleto boleto)
        {
            // General parameters are read again from persistence for every slip that is filled.
            FachadaParametro fachadaParametro = new FachadaParametro();
            GalraRex.DominioProblema.Parametro parametro = fachadaParametro.ObterParametros();
         
            // Protest is decided before the charges, and this step also overwrites
            // geracaoBoleto.Protestar.
            ObterInstrucoesCodigoProtesto(geracaoBoleto, boleto, parametro);

            if (geracaoBoleto.Multa)
            {
                // A client fine of zero or less falls back to the parameter fine, which is copied
                // even when it is zero.
                if (boleto.Pagador.Multa > 0)
                {
                    boleto.Multa = boleto.Pagador.Multa;
                }
                else
                {
                    boleto.Multa = parametro.Multa;
                }
            }

            if (geracaoBoleto.Juros)
            {
                if (boleto.Pagador.Juros > 0)
                {
                    // Interest is divided by 30 in both branches; for example, a value of 60
                    // becomes 2 on the slip.
                    boleto.Juros = boleto.Pagador.Juros / 30;
                }
                else
                {
                    // Unlike fine and discount, the parameter interest is applied only when it is
                    // positive; otherwise Juros keeps its prior value.
                    if(parametro.Juros > 0)
                        boleto.Juros = parametro.Juros / 30;
                }
            }

            if (geracaoBoleto.Desconto)
            {
                // Discount follows the same client-then-parameter rule as the fine.
                if (boleto.Pagador.Desconto > 0)
                {
                    boleto.Desconto = boleto.Pagador.Desconto;
                }
                else
                {
                    boleto.Desconto = parametro.Desconto;
                }
            }
        }

        /// <summary>
        /// Chooses the bank instruction code for protest and the number of protest days. A client
        /// with a protest concept gets the first code from the bank's list that matches that
        /// concept; otherwise the request's code is used. The days then come from the client, the
        /// request, or a configuration or parameter default, depending on which kind of code was
        /// chosen.
        /// </summary>
        private static void ObterInstrucoesCodigoProtesto(GeracaoBoleto geracaoBoleto, Boleto boleto, GalraRex.DominioProblema.Parametro parametro)
        {
            if (boleto.Pagador.CodigoProtesto != 0)
            {
                // Stays 0 when no bank code matches the client's concept, and 0 is then stored on
                // the slip.
                int codigoInstrucao = 0;
                // The candidate list depends only on the slip's bank code.
                List<CodigoProtestoAdapter> codigosProtesto = UtilitarioBanco.ObterCodigosProtesto(boleto.Configuracao.Beneficiario.ContaCorrente.Banco.CodigoBanco);

                foreach (CodigoProtestoAdapter codigo in codigosProtesto)
                {
                    // Stops at the first positive code found, so list order decides between
                    // several codes that match.
                    if (codigoInstrucao > 0)
                    {
                        break;
                    }

                    // The client's numeric concept is cast to the enum; values outside the four
                    // cases match nothing and leave the code at 0.
                    switch ((EConceitoCodigoProtesto)boleto.Pagador.CodigoProtesto)
                    {
                        case EConceitoCodigoProtesto.ProtestoDiasUteis:
                            // Int32.Parse throws for a non-numeric Codigo; the exception leaves
                            // this method and reaches the caller's try/catch, if it has one.
                            if (UtilitarioBanco.VerificarSeECodigoProtestarDiasUteis(boleto.Configuracao.Beneficiario.ContaCorrente.Banco.CodigoBanco, Int32.Parse(codigo.Codigo)))
                                codigoInstrucao = Int32.Parse(codigo.Codigo);
                            break;
                        case EConceitoCodigoProtesto.ProtestoDiasCorridos:
                            if (UtilitarioBanco.VerificarSeECodigoProtestar(boleto.Configuracao.Beneficiario.ContaCorrente.Banco.CodigoBanco, Int32.Parse(codigo.Codigo)))
                                codigoInstrucao = Int32.Parse(codigo.Codigo);
                            break;
                        case EConceitoCodigoProtesto.NaoProtestar:
                            if (UtilitarioBanco.VerificarSeECodigoNaoProtestar(boleto.Configuracao.Beneficiario.ContaCorrente.Banco.CodigoBanco, Int32.Parse(codigo.Codigo)))
                                codigoInstrucao = Int32.Parse(codigo.Codigo);
                            break;
                        case EConceitoCodigoProtesto.Negativar:
                            if (UtilitarioBanco.VerificarSeECodigoNegativar(boleto.Configuracao.Beneficiario.ContaCorrente.Banco.CodigoBanco, Int32.Parse(codigo.Codigo)))
                                codigoInstrucao = Int32.Parse(codigo.Codigo);
                            break;
                    }
                }

                boleto.CodigoProtesto = codigoInstrucao;
                // Client days are taken together with the client code, even when they are 0.
                boleto.DiasProtesto = boleto.Pagador.DiasProtesto;
            }
            else
            {
                // Without a client concept the request's code is used, and DiasProtesto keeps its
                // current value, which is 0 for a freshly filled slip.
                boleto.CodigoProtesto = geracaoBoleto.CodigoProtesto;
            }

            // Rewrites the request flag for every slip, so after a batch it reflects the last
            // slip's code.
            geracaoBoleto.Protestar = UtilitarioBanco.VerificarSeECodigoProtestar(boleto.Configuracao.Beneficiario.ContaCorrente.Banco.CodigoBanco, boleto.CodigoProtesto);
            boleto.ProtestoDiasUteis = UtilitarioBanco.VerificarSeECodigoProtestarDiasUteis(boleto.Configuracao.Beneficiario.ContaCorrente.Banco.CodigoBanco, boleto.CodigoProtesto);

            // Each of the following blocks fills DiasProtesto only while it is still 0, so the
            // first source that supplies a value wins. For example, a protest code with client
            // days 0 and request days 5 ends with 5, and the parameter default further down is
            // skipped.
            if (geracaoBoleto.Protestar)
            {
                if (boleto.DiasProtesto == 0 && geracaoBoleto.DiasProtesto > 0)
                    boleto.DiasProtesto = geracaoBoleto.DiasProtesto;
            }

            // Codes that mean no protest take the configuration's DiasDevolucao.
            if (UtilitarioBanco.VerificarSeECodigoNaoProtestar(boleto.Configuracao.Beneficiario.ContaCorrente.Banco.CodigoBanco, boleto.CodigoProtesto))
            {
                if (boleto.DiasProtesto == 0)
                    boleto.DiasProtesto = boleto.Configuracao.DiasDevolucao;
            }

            // Negativation codes take the configuration's DiasNegativar.
            if (UtilitarioBanco.VerificarSeECodigoNegativar(boleto.Configuracao.Beneficiario.ContaCorrente.Banco.CodigoBanco, boleto.CodigoProtesto))
            {
                if (boleto.DiasProtesto == 0)
                    boleto.DiasProtesto = boleto.Configuracao.DiasNegativar;
            }

            // A protest code that still has no days finally takes the general parameter.
            if (UtilitarioBanco.VerificarSeECodigoProtestar(boleto.Configuracao.Beneficiario.ContaCorrente.Banco.CodigoBanco, boleto.CodigoProtesto))
            {
                if (boleto.DiasProtesto == 0)
                    boleto.DiasProtesto = parametro.DiasProtesto;
            }
        }

        /// <summary>
        /// Builds an in-memory slip from a title and the request configuration without touching the
        /// sequence number; callers set NossoNumero afterwards. The client is reloaded by code, so
        /// the slip carries the stored fine, interest, discount and protest settings.
        /// </summary>
        private static Boleto ObterBoletoPreenchido(GeracaoBoleto geracaoBoleto, TituloBoleto tituloBoleto)
        {
            FachadaConsultaCadastroGeral fachadaConsulta = new FachadaConsultaCadastroGeral();

            TituloFinanceiro titulo = tituloBoleto.Titulo;
            // Reloading the client here is what supplies the Pagador values that
            // ObterInstrucoesCobranca reads.
            Cliente pagador = fachadaConsulta.ObterCliente(titulo.Cliente.Codigo);

            Boleto boleto = new Boleto();

            boleto.Titulo = titulo;
            boleto.Configuracao = geracaoBoleto.Configuracao;
            boleto.Pagador = pagador;
            boleto.CodigoBanco = geracaoBoleto.Configuracao.Beneficiario.ContaCorrente.Banco.CodigoBanco;
            boleto.Carteira = geracaoBoleto.Configuracao.Carteira;
            boleto.NumeroDocumento = titulo.NumeroDuplicata;
            boleto.DataDocumento = titulo.DataEmissao;
            boleto.DataVencimento = titulo.DataVencimento;
            // The processing date is today's date with no time part.
            boleto.DataProcessamento = DateTime.Today;
            boleto.CodigoBeneficiario = geracaoBoleto.Configuracao.Beneficiario.CodigoBeneficiario.ToString();
            boleto.NomeBeneficiario = geracaoBoleto.Configuracao.Beneficiario.Nome;
            boleto.LocalPagamento = geracaoBoleto.Configuracao.LocalPagamento;
            boleto.DadosPagador = "";
            // Reset to 0 so the protest logic can tell whether a source has already supplied days.
            boleto.DiasProtesto = 0;
            boleto.Moeda = "9";
            boleto.QuantidadeMoeda = 0;
            boleto.Especie = geracaoBoleto.Configuracao.Especie;
            boleto.Aceite = geracaoBoleto.Configuracao.Aceite;
            // The slip value is the title's remaining balance, not its original amount.
            boleto.ValorDocumento = titulo.Saldo;
            // The file name is built from the document number after RemoverCaracteresEspeciais;
            // the carnê and sale paths replace it later.
            boleto.NomeArquivo = "BOLETO " + UtilitarioTexto.RemoverCaracteresEspeciais(boleto.NumeroDocumento) + ".pdf";
            boleto.Mensagens = ObterMensagens(geracaoBoleto, tituloBoleto);
            // Instructions run after Pagador and Configuracao are assigned above, because they
            // read both.
            ObterInstrucoesCobranca(geracaoBoleto, boleto);
            boleto.CodigoModalidade = (short)geracaoBoleto.Configuracao.ModalidadeCobranca;

            return boleto;
        }

        /// <summary>
        /// Accepts a candidate sequence number only if the persistence check succeeds and the
        /// number lies within InicioNossoNumero..FimNossoNumero, both ends included. With a range
        /// of 1 to 500, 500 passes and 501 returns the end-reached message.
        /// </summary>
        private static Retorno VerificarNossoNumero(FachadaBoletos fachada, ConfiguracaoBoleto configuracao, long sequenciaNossoNumero)
        {
            Retorno existeNossoNumero;

            existeNossoNumero = fachada.VerificarNossoNumero(sequenciaNossoNumero, configuracao.Codigo, configuracao.Beneficiario.ContaCorrente.Banco.CodigoBanco);

            // A failed persistence check is returned as it is, with its own message, before the
            // range is checked.
            if (!existeNossoNumero.Status)
                return existeNossoNumero;
            else if (sequenciaNossoNumero > configuracao.FimNossoNumero)
                return new Retorno(false, "O fim do nosso número foi atingido!");
            else if (sequenciaNossoNumero < configuracao.InicioNossoNumero)
                return new Retorno(false, "Nosso número gerado é menor do que o início do nosso número configurado!");
            else
                return new Retorno(true);
        }

        /// <summary>
        /// Creates every slip of the request in one pass and fills boletosAdapter for the later PDF
        /// emission. Starting from ProximoNossoNumero, each title takes the next number: with 100
        /// and three titles the slips get 100, 101 and 102, and the stored next number becomes 103.
        /// The outcome is reported only through the returned Retorno, and boletosAdapter may
        /// already hold some entries when a later title fails.
        /// </summary>
        private static Retorno GerarMovimentacoesBoletos(GeracaoBoleto geracaoBoleto, List<BoletoAdapter> boletosAdapter)
        {
            FachadaBoletos fachada = new FachadaBoletos();

            try
            {
                // A local copy of the sequence; the configuration object itself is not advanced.
                long nossoNumero = geracaoBoleto.Configuracao.ProximoNossoNumero;
                Retorno existeNossoNumero;
                Retorno retorno;

                foreach (TituloBoleto tituloBoleto in geracaoBoleto.Titulos)
                {
                    // Each number is checked before use, so the batch stops at the first title
                    // whose number is taken or out of range. Titles processed before it
                    // are rolled back.
                    existeNossoNumero = VerificarNossoNumero(fachada, geracaoBoleto.Configuracao, nossoNumero);
                    if (!existeNossoNumero.Status)
                    {
                        // A transaction is opened only after the first title passes the check, so
                        // a rollback is needed only once the number has moved past its starting
                        // value.
                        if (nossoNumero != geracaoBoleto.Configuracao.ProximoNossoNumero)
                            fachada.RejeitarTransacao();
                        return existeNossoNumero;
                    }

                    // Built after the check, so a rejected number never reaches a slip.
                    Boleto boleto = ObterBoletoPreenchido(geracaoBoleto, tituloBoleto);
                    boleto.NossoNumero = nossoNumero.ToString();
                    boleto.SequenciaNossoNumero = nossoNumero;

                    // The adapter conversion produces the bank-formatted nosso número and the
                    // digitable line, which are copied back so the stored slip matches the printed
                    // one.
                    BoletoAdapter boletoAdapter = UtilitarioAdaptacao.ConverterBoletoParaAdapter(boleto);
                    boleto.NossoNumero = boletoAdapter.NossoNumero;
                    boleto.LinhaDigitavel = boletoAdapter.LinhaDigitavel;
                    // The PDF name chosen while filling is carried over to the adapter used for
                    // emission.
                    boletoAdapter.NomeArquivo = boleto.NomeArquivo;

                    // Opened inside the loop, once per title, while the commit happens once after
                    // the loop.
                    fachada.IniciarTransacao();

                    retorno = fachada.CriarBoleto(boleto);
                    if (!retorno.Status)
                    {
                        UtilitarioLogSimples.CriarLog(new Log(retorno.Mensagem, "ProcessoBoletos", "GerarMovimentacoesBoletos - Criar Boleto!", "")); 
                        fachada.RejeitarTransacao();

                        return retorno;
                    }

                    // Links the title to the final formatted nosso número, not to the raw sequence
                    // value.
                    retorno = fachada.AtualizarImpressaoTitulo(tituloBoleto.Titulo.NumeroDocumento, boleto.NossoNumero);
                    if (!retorno.Status)
                    {
                        UtilitarioLogSimples.CriarLog(new Log(retorno.Mensagem, "ProcessoBoletos", "GerarMovimentacoesBoletos - Atualizar Impressão Título!", ""));
                        fachada.RejeitarTransacao();

                        return retorno;
                    }

                    // Only slips that were both saved and linked to their title are queued for
                    // emission.
                    boletosAdapter.Add(boletoAdapter);

                    nossoNumero++;
                }

                // Stores the first unused number, which is one past the last slip created.
                Retorno retornoSequencia = fachada.AtualizarNossoNumero(geracaoBoleto.Configuracao.Codigo, nossoNumero);
                if (retornoSequencia.Status)
                {
                    fachada.AceitarTransacao();
                }
                else
                {
                    UtilitarioLogSimples.CriarLog(new Log(retornoSequencia.Mensagem, "ProcessoBoletos", "GerarMovimentacoesBoletos - Atualizar nosso numero!", ""));
                    fachada.RejeitarTransacao();
                }

                // The sequence update result is the method's result, so a failed final update
                // reports failure even when every slip step succeeded.
                return retornoSequencia;
            }
            catch (Exception ex)
            {
                // Any exception, including those raised while filling or converting a slip, is
                // logged, the transaction is rolled back and the message is returned.
                UtilitarioLogSimples.CriarLog(new Log(ex.Message, "ProcessoBoletos", "GerarMovimentacoesBoletos", ""));
                fachada.RejeitarTransacao();
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Sends the request's slips by e-mail, rebuilding each one from its title. Outside carnê
        /// format each title gets its own message, and the first failure stops the rest. In carnê
        /// format one message is sent for the first title, using the file name that GerarBoletos
        /// stored on the request, so this must run after it.
        /// </summary>
        public static Retorno EnviarEmail(GeracaoBoleto geracaoBoleto)
        {
            if (!geracaoBoleto.Configuracao.FormatoCarneComum)
            {
                foreach (TituloBoleto tituloBoleto in geracaoBoleto.Titulos)
                {
                    // Rebuilt slips carry no nosso número, because filling does not assign one.
                    Boleto boleto = ObterBoletoPreenchido(geracaoBoleto, tituloBoleto);
                    Retorno retorno = ProcessosEmail.EnviarEmail(geracaoBoleto.Configuracao, boleto);

                    if (!retorno.Status)
                        return retorno;
                }
            }
            else
            {
                // An empty title list makes this index throw.
                Boleto boleto = ObterBoletoPreenchido(geracaoBoleto, geracaoBoleto.Titulos[0]);
                boleto.NomeArquivo = geracaoBoleto.NomeArquivo;
                return ProcessosEmail.EnviarEmail(geracaoBoleto.Configuracao, boleto);
            }

            return new Retorno(true);
        }

        /// <summary>
        /// Follows the same e-mail rules as EnviarEmail, but for slips already loaded from storage,
        /// so nothing is rebuilt.
        /// </summary>
        public static Retorno EnviarEmailReimpressao(ConfiguracaoBoleto configuracao, List<Boleto> boletos)
        {
            if (!configuracao.FormatoCarneComum)
            {
                foreach (Boleto boleto in boletos)
                {
                    Retorno retorno = ProcessosEmail.EnviarEmail(configuracao, boleto);

                    if (!retorno.Status)
                        return retorno;
                }
            }
            else
            {
                // In carnê format only the first slip is sent, carrying the shared file; an empty
                // list makes the index throw.
                return ProcessosEmail.EnviarEmail(configuracao, boletos[0]);
            }

            return new Retorno(true);
        }

        /// <summary>
        /// Runs the batch creation and renders the PDF only if it succeeds. Non-carnê output uses
        /// Lote with no file name; carnê output uses Individual with one file named from the
        /// current time.
        /// </summary>
        public static Retorno GerarBoletos(GeracaoBoleto geracaoBoleto)
        {
            try
            {
                List<BoletoAdapter> boletosAdapter = new List<BoletoAdapter>();
                Retorno retorno = GerarMovimentacoesBoletos(geracaoBoleto, boletosAdapter);

                if (retorno.Status)
                {
                    if (!geracaoBoleto.Configuracao.FormatoCarneComum)
                    {
                        return UtilitarioBoleto.EmitirBoletos(boletosAdapter, UtilitarioAdaptacao.ConverterConfiguracaoParaAdapter(geracaoBoleto.Configuracao), ETipoGeracaoBoleto.Lote, "", true);
                    }
                    else
                    {
                        // The carnê name is kept on the request so EnviarEmail can attach the same
                        // file later; it comes from DateTime.Now after special characters are
                        // removed.
                        geracaoBoleto.NomeArquivo = "CARNÊ " + UtilitarioTexto.RemoverCaracteresEspeciais(DateTime.Now.ToString()) + ".pdf";
                        return UtilitarioBoleto.EmitirBoletos(boletosAdapter, UtilitarioAdaptacao.ConverterConfiguracaoParaAdapter(geracaoBoleto.Configuracao), ETipoGeracaoBoleto.Individual, geracaoBoleto.NomeArquivo, true);
                    }
                }
                else
                {
                    return retorno;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from emission are returned as a failed Retorno; creation errors are
                // already caught inside GerarMovimentacoesBoletos.
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Creates and commits a single slip for the request's first title. The outcome travels in
        /// boleto.Retorno rather than in a return code, and on an early failure the returned slip
        /// is an empty one holding only that Retorno. Any other titles in the request are ignored.
        /// </summary>
        public static Boleto GerarBoletoOnline(GeracaoBoleto geracaoBoleto)
        {
            Boleto boleto = new Boleto();
            FachadaBoletos fachada = new FachadaBoletos();

            try
            {
                BoletoAdapter boletoAdapter = new BoletoAdapter();
                long nossoNumero = geracaoBoleto.Configuracao.ProximoNossoNumero;
                Retorno existeNossoNumero;
                Retorno retorno;

                existeNossoNumero = VerificarNossoNumero(fachada, geracaoBoleto.Configuracao, nossoNumero);

                // FirstOrDefault yields null for an empty list; that null then fails in
                // ObterBoletoPreenchido and ends in the catch.
                TituloBoleto tituloBoleto = geracaoBoleto.Titulos.FirstOrDefault();
                if (!existeNossoNumero.Status)
                {
                    boleto.Retorno = existeNossoNumero;
                    return boleto;
                }

                boleto = ObterBoletoPreenchido(geracaoBoleto, tituloBoleto);
                boleto.NossoNumero = nossoNumero.ToString();
                boleto.SequenciaNossoNumero = nossoNumero;

                BoletoAdapter boletoAdapterGerado = UtilitarioAdaptacao.ConverterBoletoParaAdapter(boleto);
                boleto.NossoNumero = boletoAdapterGerado.NossoNumero;
                boleto.LinhaDigitavel = boletoAdapterGerado.LinhaDigitavel;
                boletoAdapterGerado.NomeArquivo = boleto.NomeArquivo;

                // Unlike the batch path, the sequence update and commit below happen for this one
                // slip.
                fachada.IniciarTransacao();

                retorno = fachada.CriarBoleto(boleto);
                if (!retorno.Status)
                {
                    UtilitarioLogSimples.CriarLog(new Log(retorno.Mensagem, "ProcessoBoletos", "GerarMovimentacoesBoletos - Criar Boleto!", ""));
                    fachada.RejeitarTransacao();

                    boleto.Retorno = retorno;
                    return boleto;
                }

                retorno = fachada.AtualizarImpressaoTitulo(tituloBoleto.Titulo.NumeroDocumento, boleto.NossoNumero);
                if (!retorno.Status)
                {
                    UtilitarioLogSimples.CriarLog(new Log(retorno.Mensagem, "ProcessoBoletos", "GerarMovimentacoesBoletos - Atualizar Impressão Título!", ""));
                    fachada.RejeitarTransacao();

                    boleto.Retorno = retorno;
                    return boleto;
                }

                // The stored next number is one past the slip just created.
                nossoNumero++;

                Retorno retornoSequencia = fachada.AtualizarNossoNumero(geracaoBoleto.Configuracao.Codigo, nossoNumero);
                if (retornoSequencia.Status)
                {
                    fachada.AceitarTransacao();
                }
                else
                {
                    UtilitarioLogSimples.CriarLog(new Log(retornoSequencia.Mensagem, "ProcessoBoletos", "GerarMovimentacoesBoletos - Atualizar nosso numero!", ""));
                    fachada.RejeitarTransacao();

                    boleto.Retorno = retornoSequencia;
                    return boleto;
                }

                boleto.Retorno = new JalteTia.DominioProblema.Retorno(true);

                return boleto;
            }
            catch (Exception ex)
            {
                // RejeitarTransacao runs even when the failure happened before IniciarTransacao.
                fachada.RejeitarTransacao();
                boleto.Retorno = new JalteTia.DominioProblema.Retorno(false, ex.Message);
                return boleto;
            }
        }

        /// <summary>
        /// Creates the request's slips one at a time, each in its own transaction with its own
        /// sequence update and commit. Slips committed before a failure stay stored. The returned
        /// list holds the slips created so far and, on failure, ends with a slip whose Retorno
        /// carries the error, so callers should inspect each Retorno.
        /// </summary>
        public static List<Boleto> GerarVariosBoletosOnline(GeracaoBoleto geracaoBoleto)
        {
            Boleto boleto = new Boleto();
            List<Boleto> boletos = new List<Boleto>();
            FachadaBoletos fachada = new FachadaBoletos();

            try
            {
                BoletoAdapter boletoAdapter = new BoletoAdapter();
                long nossoNumero = geracaoBoleto.Configuracao.ProximoNossoNumero;
                Retorno existeNossoNumero;
                Retorno retorno;

                // The nosso número is checked for each title inside the loop.
                foreach (TituloBoleto tituloBoleto in geracaoBoleto.Titulos)
                {
                    existeNossoNumero = VerificarNossoNumero(fachada, geracaoBoleto.Configuracao, nossoNumero);
                    if (!existeNossoNumero.Status)
                    {
                        // A fresh, empty slip reports the number problem, so no partly filled data
                        // is returned for it.
                        boleto = new Boleto();
                        boleto.Retorno = existeNossoNumero;
                        boletos.Add(boleto);
                        return boletos;
                    }

                    boleto = ObterBoletoPreenchido(geracaoBoleto, tituloBoleto);
                    boleto.NossoNumero = nossoNumero.ToString();
                    boleto.SequenciaNossoNumero = nossoNumero;

                    BoletoAdapter boletoAdapterGerado = UtilitarioAdaptacao.ConverterBoletoParaAdapter(boleto);
                    boleto.NossoNumero = boletoAdapterGerado.NossoNumero;
                    boleto.LinhaDigitavel = boletoAdapterGerado.LinhaDigitavel;
                    boletoAdapterGerado.NomeArquivo = boleto.NomeArquivo;

                    fachada.IniciarTransacao();

                    retorno = fachada.CriarBoleto(boleto);
                    if (!retorno.Status)
                    {
                        UtilitarioLogSimples.CriarLog(new Log(retorno.Mensagem, "ProcessoBoletos", "GerarMovimentacoesBoletos - Criar Boleto!", ""));
                        fachada.RejeitarTransacao();

                        boleto.Retorno = retorno;
                        boletos.Add(boleto);
                        return boletos;
                    }

                    retorno = fachada.AtualizarImpressaoTitulo(tituloBoleto.Titulo.NumeroDocumento, boleto.NossoNumero);
                    if (!retorno.Status)
                    {
                        UtilitarioLogSimples.CriarLog(new Log(retorno.Mensagem, "ProcessoBoletos", "GerarMovimentacoesBoletos - Atualizar Impressão Título!", ""));
                        fachada.RejeitarTransacao();

                        boleto.Retorno = retorno;
                        boletos.Add(boleto);
                        return boletos;
                    }

                    nossoNumero++;

                    // Advancing the stored sequence for each slip means a later failure cannot
                    // reuse numbers that were already committed.
                    Retorno retornoSequencia = fachada.AtualizarNossoNumero(geracaoBoleto.Configuracao.Codigo, nossoNumero);
                    if (retornoSequencia.Status)
                    {
                        fachada.AceitarTransacao();
                    }
                    else
                    {
                        UtilitarioLogSimples.CriarLog(new Log(retornoSequencia.Mensagem, "ProcessoBoletos", "GerarMovimentacoesBoletos - Atualizar nosso numero!", ""));
                        fachada.RejeitarTransacao();

                        boleto.Retorno = retornoSequencia;
                        boletos.Add(boleto);
                        return boletos;
                    }

                    // Each committed slip is marked successful before it is added to the list.
                    boleto.Retorno = new JalteTia.DominioProblema.Retorno(true);

                    boletos.Add(boleto);
                }

                return boletos;
            }
            catch (Exception ex)
            {
                fachada.RejeitarTransacao();
                boleto.Retorno = new JalteTia.DominioProblema.Retorno(false, ex.Message);
                boletos.Add(boleto);
                return boletos;
            }
        }

        /// <summary>
        /// Renders PDFs for slips already stored, without touching sequences or titles. In carnê
        /// format every slip gets a time-based name and the first one names the single Individual
        /// file; otherwise a Lote emission is made. In carnê format an empty list makes boletos[0]
        /// throw.
        /// </summary>
        public static Retorno ReimprimirBoletos(ConfiguracaoBoleto configuracao, List<Boleto> boletos)
        {
            ConfiguracaoAdapter configuracaoAdapter = UtilitarioAdaptacao.ConverterConfiguracaoParaAdapter(configuracao);
            List<BoletoAdapter> boletosAdapter = UtilitarioAdaptacao.ConverterBoletosParaAdapter(boletos);

            if (configuracao.FormatoCarneComum)
            {
                foreach (Boleto boleto in boletos)
                {
                    boleto.NomeArquivo = "CARNÊ " + UtilitarioTexto.RemoverCaracteresEspeciais(DateTime.Now.ToString()) + ".pdf";
                }

                return UtilitarioBoleto.EmitirBoletos(boletosAdapter, configuracaoAdapter, ETipoGeracaoBoleto.Individual, boletos[0].NomeArquivo, true);
            }
            else
            {
                return UtilitarioBoleto.EmitirBoletos(boletosAdapter, configuracaoAdapter, ETipoGeracaoBoleto.Lote, "", true);
            }
        }

        /// <summary>
        /// Renders one stored slip to a file and e-mails it. The returned Retorno has a message
        /// naming the company, document number and client. Both emission calls pass false as their
        /// last argument, whereas the generation paths pass true.
        /// </summary>
        public static Retorno GerarArquivoEEnviarEmail(ConfiguracaoBoleto configuracao, Boleto boleto, bool gravarHistoricoNotificacao, long codigoNotificacaoCobrancaitem)
        {
            // The three Retorno holders start empty; the final message is written onto whichever
            // object decides the outcome.
            Retorno arquivoGerado = new Retorno();
            Retorno emailEnviado = new Retorno();
            Retorno retorno = new Retorno();

            List<Boleto> boletos = new List<Boleto>();
            boletos.Add(boleto);
            try
            {
                ConfiguracaoAdapter configuracaoAdapter = UtilitarioAdaptacao.ConverterConfiguracaoParaAdapter(configuracao);
                List<BoletoAdapter> boletosAdapter = UtilitarioAdaptacao.ConverterBoletosParaAdapter(boletos);

                if (configuracao.FormatoCarneComum)
                {
                    boleto.NomeArquivo = "CARNÊ " + UtilitarioTexto.RemoverCaracteresEspeciais(DateTime.Now.ToString()) + ".pdf";
                    arquivoGerado = UtilitarioBoleto.EmitirBoletos(boletosAdapter, configuracaoAdapter, ETipoGeracaoBoleto.Individual, boletos[0].NomeArquivo, false);
                }
                else
                    arquivoGerado = UtilitarioBoleto.EmitirBoletos(boletosAdapter, configuracaoAdapter, ETipoGeracaoBoleto.Lote, "", false);


                // E-mail is attempted only after the file was generated.
                if (arquivoGerado.Status)
                {
                    emailEnviado = EnviarEmailReimpressao(configuracao, boletos);

                    if (emailEnviado.Status)
                    {
                        // The e-mail Retorno is reused with its message replaced, so its Status
                        // becomes the result's status.
                        retorno = emailEnviado;
                        retorno.Mensagem = "Empresa: " + boleto.Titulo.CodigoEmpresa.ToString() + ", Boleto: " + boleto.NumeroDocumento + " enviado com sucesso! Cliente: " + boleto.Pagador.Nome;
                    }
                    else
                    {
                        retorno = emailEnviado;
                        retorno.Mensagem = "Empresa: " + boleto.Titulo.CodigoEmpresa.ToString() + ", Falha no metódo que dispara o e-mail do Boleto: " + boleto.NumeroDocumento + " , Cliente: " + boleto.Pagador.Nome + ", Detalhes: " + emailEnviado.Mensagem;
                    }

                }
                else
                {
                    retorno = arquivoGerado;
                    retorno.Mensagem = "Empresa: " + boleto.Titulo.CodigoEmpresa.ToString() + ", Falha na geração do arquivo do Boleto: " + boleto.NumeroDocumento + " , Cliente: " + boleto.Pagador.Nome + ", Detalhes: " + retorno.Mensagem;
                }
            }
            catch (Exception ex)
            {
                // Exceptions become a failed Retorno with the same company, document and client
                // prefix.
                retorno.Status = false;
                retorno.Mensagem = "Empresa: " + boleto.Titulo.CodigoEmpresa.ToString() + ", Falha ao gerar arquivo/enviar e-mail do Boleto: " + boleto.NumeroDocumento + " , Cliente: " + boleto.Pagador.Nome + ", Detalhes: " + ex.Message;
            }

            return retorno;
        }

        /// <summary>
        /// Gera boletos das vendas
        /// </summary>
        /// <param name="sequenciaVenda">Sequencia da venda</param>
        /// <param name="codigoConfiguracao">Código da configuração de boleto</param>
        /// <param name="enviarEmail">Enviar Email</param>
        /// <returns> 
        ///     0 - Boletos gerados com sucesso
        ///     1 - Houve uma falha ao buscar os circulantes da venda
        ///     2 - Não foi possível encontrar as configurações de boleto
        ///     3 - Não foi possível gerar as movimentações dos boletos
        ///     4 - Não foi possível emitir os boletos
        ///     5 - Não foi possível enviar os boletos por e-mail
        /// </returns>
        public static int GerarBoletosDaVenda(long sequenciaVenda, long codigoConfiguracao, bool enviarEmail)
        {
            // Loads the sale's receivable titles and the slip configuration, then builds a request
            // with all charges on and default messages printed. It then either creates the slips
            // locally and renders one grouped PDF, or hands the request to the bank's online
            // registration. Results map to the documented codes; an e-mail failure after
            // successful generation returns 5 without undoing the slips.
            GeracaoBoleto geracaoBoleto = new GeracaoBoleto();
            List<TituloBoleto> tituloBoleto = new List<TituloBoleto>();
            List<BoletoAdapter> boletosAdapter = new List<BoletoAdapter>();

            FachadaTituloFinanceiro fachadaCirculante = new FachadaTituloFinanceiro();
            FachadaConsultaCadastrosCobranca fachadaCadastrosBoleto = new FachadaConsultaCadastrosCobranca();

            RetornoConsulta<TituloFinanceiro> retornoCirculantes = fachadaCirculante.ObterBoletosReceberVenda(sequenciaVenda);
            // Ends up holding the invoice number of the last title read, and names both the
            // grouped PDF and the e-mailed file.
            string numNF = "";

            if (!retornoCirculantes.Retorno.Status)
            {
                UtilitarioLogSimples.CriarLog(new Log(retornoCirculantes.Retorno.Mensagem, "ProcessoBoletos", "GerarBoletosDaVenda - Falha ao obter títulos!", ""));
                return 1;
            }

            ConfiguracaoBoleto configuracao = fachadaCadastrosBoleto.ObterConfiguracaoBoleto(codigoConfiguracao);

            // A missing configuration returns 2 without logging, unlike the title failure above.
            if (configuracao == null)
                return 2;

            foreach (TituloFinanceiro circulante in retornoCirculantes.Registros)
            {
                TituloBoleto titulo = new TituloBoleto();
                numNF = circulante.NumeroNF;
                titulo.Titulo = circulante;
                // Titles start with no messages of their own.
                titulo.Mensagens = new List<MensagemBoleto>();

                tituloBoleto.Add(titulo);
            }

            geracaoBoleto.Configuracao = configuracao;
            geracaoBoleto.Titulos = tituloBoleto;
            geracaoBoleto.EnviarEmail = enviarEmail;
            geracaoBoleto.Desconto = true;
            geracaoBoleto.Juros = true;
            geracaoBoleto.Multa = true;
            // Request protest data come from the configuration; each slip can still override them
            // from its client in ObterInstrucoesCodigoProtesto.
            geracaoBoleto.CodigoProtesto = configuracao.CodigoProtesto;
            geracaoBoleto.Protestar = UtilitarioBanco.VerificarSeECodigoProtestar(configuracao.Beneficiario.ContaCorrente.Banco.CodigoBanco, geracaoBoleto.CodigoProtesto);
            geracaoBoleto.ProtestoDiasUteis = UtilitarioBanco.VerificarSeECodigoProtestarDiasUteis(configuracao.Beneficiario.ContaCorrente.Banco.CodigoBanco, geracaoBoleto.CodigoProtesto);
            geracaoBoleto.ImprimirMensagensPadrao = true;

            Retorno retornoMovimentacoes;
            // Only the remittance-file status uses local generation here; any other status goes to
            // online registration by bank.
            if (geracaoBoleto.Configuracao.StatusRegistroOnline == (int)EStatusRegistroOnline.ArquivoRemessa)
            {
                retornoMovimentacoes = ProcessosBoleto.GerarMovimentacoesBoletos(geracaoBoleto, boletosAdapter);
                if (!retornoMovimentacoes.Status)
                {
                    UtilitarioLogSimples.CriarLog(new Log(retornoMovimentacoes.Mensagem, "ProcessoBoletos", "GerarBoletosDaVenda - Falha ao gerar Movimentações do Boleto!", ""));
                    return 3;
                }

                // A failed emission on the local path flows into retornoMovimentacoes and is
                // reported below as code 4.
                retornoMovimentacoes = UtilitarioBoleto.EmitirBoletos(boletosAdapter, UtilitarioAdaptacao.ConverterConfiguracaoParaAdapter(geracaoBoleto.Configuracao), ETipoGeracaoBoleto.Agrupado, "NF" + numNF + ".pdf", true);
            }
            else
            {
                switch ((EBanco)geracaoBoleto.Configuracao.Beneficiario.ContaCorrente.Banco.CodigoBanco)
                {
                    case EBanco.Bradesco:
                        retornoMovimentacoes = new MivoZa.Controle.Movimentações.ControladorRegistroOnline().RegistrarBoletosDaVenda(geracaoBoleto);
                        break;

                    case EBanco.BrasilExpress:
                        retornoMovimentacoes = new MivoZa.Controle.Movimentações.ControladorRegistroOnline().RegistrarBoletosBB(geracaoBoleto);
                        break;

                    // Banks without an online path get a failed Retorno with no message, which
                    // gives code 4.
                    default:
                        retornoMovimentacoes = new Retorno(false);
                        break;
                }
            }

            if (retornoMovimentacoes.Status)
            {
                if (enviarEmail)
                {
                    // The e-mailed slip is rebuilt from the first title and named after the
                    // grouped PDF, so the attachment is the whole sale's file.
                    Boleto boleto = ObterBoletoPreenchido(geracaoBoleto, geracaoBoleto.Titulos[0]);
                    boleto.NomeArquivo = "NF" + numNF + ".pdf";
                    Retorno retorno = ProcessosEmail.EnviarEmail(configuracao, boleto);

                    if (!retorno.Status)
                    {
                        UtilitarioLogSimples.CriarLog(new Log(retorno.Mensagem, "ProcessoBoletos", "GerarBoletosDaVenda - Falha ao enviar boletos por e-mail!", ""));
                        return 5;
                    }
                }

                return 0;
            }
            else
            {
                UtilitarioLogSimples.CriarLog(new Log(retornoMovimentacoes.Mensagem, "ProcessoBoletos", "GerarBoletosDaVenda", ""));
                return 4;
            }
        }

        /// <summary>
        /// Gera boletos de serviço
        /// </summary>
        /// <param name="numeroNF">Número da nota fiscal</param>
        /// <returns> 
        ///     0 - Boletos gerados com sucesso
        ///     1 - Houve uma falha ao buscar os circulantes do serviço
        ///     2 - Não foi possível encontrar as configurações de boleto
        ///     3 - Não foi possível gerar as movimentações dos boletos
        ///     4 - Não foi possível emitir os boletos
        /// </returns>
        public static int GerarBoletosDeServico(long numeroNF, long codigoConfiguracao, List<MensagemBoleto> mensagensBoleto)
        {
            // Follows the same flow as GerarBoletosDaVenda for a service invoice, but always uses
            // local generation, sends no e-mail, takes the general messages from the caller, logs
            // nothing and can look up the configuration through the title's portador.
            GeracaoBoleto geracaoBoleto = new GeracaoBoleto();
            List<TituloBoleto> tituloBoleto = new List<TituloBoleto>();
            List<BoletoAdapter> boletosAdapter = new List<BoletoAdapter>();

            FachadaTituloFinanceiro fachadaCirculante = new FachadaTituloFinanceiro();
            FachadaConsultaCadastrosCobranca fachadaCadastrosBoleto = new FachadaConsultaCadastrosCobranca();

            RetornoConsulta<TituloFinanceiro> retornoCirculantes = fachadaCirculante.ObterBoletosReceberServico(numeroNF);

            if (!retornoCirculantes.Retorno.Status)
                return 1;

            // A configuration code of 0 means the code is taken from the portador of the first
            // title; this needs at least one title, since FirstOrDefault returns null for an empty
            // list.
            if (codigoConfiguracao == 0)
            {
                FachadaConsultaCadastroGeral fachadaCirculantes = new FachadaConsultaCadastroGeral();
                long codigoPortadorConfiguracao = retornoCirculantes.Registros.FirstOrDefault().CodigoPortador;
                GalraRex.DominioProblema.Financeiro.Portador portador = fachadaCirculantes.ObterPortador(codigoPortadorConfiguracao);

                codigoConfiguracao = portador.CodigoConfiguracaoBoleto;
            }

            ConfiguracaoBoleto configuracao = fachadaCadastrosBoleto.ObterConfiguracaoBoleto(codigoConfiguracao);

            if (configuracao == null)
                return 2;

            foreach (TituloFinanceiro circulante in retornoCirculantes.Registros)
            {
                TituloBoleto titulo = new TituloBoleto();
                titulo.Titulo = circulante;
                titulo.Mensagens = new List<MensagemBoleto>();

                tituloBoleto.Add(titulo);
            }

            geracaoBoleto.Configuracao = configuracao;
            geracaoBoleto.Titulos = tituloBoleto;
            geracaoBoleto.EnviarEmail = false;
            geracaoBoleto.Desconto = true;
            geracaoBoleto.Juros = true;
            geracaoBoleto.Multa = true;
            geracaoBoleto.CodigoProtesto = configuracao.CodigoProtesto;
            geracaoBoleto.Protestar = UtilitarioBanco.VerificarSeECodigoProtestar(configuracao.Beneficiario.ContaCorrente.Banco.CodigoBanco, geracaoBoleto.CodigoProtesto);
            geracaoBoleto.ProtestoDiasUteis = UtilitarioBanco.VerificarSeECodigoProtestarDiasUteis(configuracao.Beneficiario.ContaCorrente.Banco.CodigoBanco, geracaoBoleto.CodigoProtesto);
            geracaoBoleto.ImprimirMensagensPadrao = true;
            // These messages are added to every slip, with dynamic references resolved for each
            // title.
            geracaoBoleto.MensagensGeral = mensagensBoleto;
            Retorno retornoMovimentacoes = ProcessosBoleto.GerarMovimentacoesBoletos(geracaoBoleto, boletosAdapter);

            if (!retornoMovimentacoes.Status)
                return 3;

            // Renders one grouped PDF named after the service invoice, for example NFS1234.pdf for
            // invoice 1234.
            Retorno retornoEmissao = UtilitarioBoleto.EmitirBoletos(boletosAdapter, UtilitarioAdaptacao.ConverterConfiguracaoParaAdapter(geracaoBoleto.Configuracao), ETipoGeracaoBoleto.Agrupado, "NFS" + numeroNF.ToString() + ".pdf", true);
            if (retornoEmissao.Status)
            {
                return 0;
            }
            else
            {
                return 4;
            }
        }

        /// <summary>
        /// Reimprime os boletos de serviço de acordo com um número de nota fiscal
        /// </summary>
        /// <param name="numeroNF">Número de Nota Fiscal</param>
        /// <returns>0 caso gere com sucesso, 1 caso não haja boletos gerados pra este serviço, 4 caso haja uma falha na reimpressão</returns>
        public static int ReimprimirBoletosDeServico(long numeroNF)
        {
            // Reprints the stored slips of a service invoice, using the first slip's configuration
            // for all of them; no slips gives 1 and a failed emission gives 4.
            FachadaBoletos fachadaBoletos = new FachadaBoletos();
            RetornoConsulta<Boleto> retornoConsultaBoletos = fachadaBoletos.ObterBoletosGeradosServico(numeroNF);

            if (retornoConsultaBoletos.Registros.Count > 0)
            {
                Retorno retorno = ProcessosBoleto.ReimprimirBoletos(retornoConsultaBoletos.Registros.FirstOrDefault().Configuracao, retornoConsultaBoletos.Registros);

                if (retorno.Status)
                    return 0;
                else
                    return 4;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Writes a remittance file for the given slips, then increments the configuration's
        /// remittance sequence and records the remittance. The file name depends on the bank, and
        /// its numeric suffix comes from the day's remittance query, not from
        /// SequenciaArquivoRemessa.
        /// </summary>
        public static Retorno GerarRemessa(Remessa remessa)
        {
            FachadaBoletos fachada = new FachadaBoletos();
            ConfiguracaoAdapter configuracaoAdapter = UtilitarioAdaptacao.ConverterConfiguracaoParaAdapter(remessa.Configuracao);
            List<BoletoAdapter> boletosAdapter = UtilitarioAdaptacao.ConverterBoletosParaAdapter(remessa.Boletos);

            // The transmission code depends on the layout; layouts other than these two keep
            // whatever the converted adapter holds.
            if (configuracaoAdapter.LeiauteRemessa == "CNAB400")
                configuracaoAdapter.Beneficiario.CodigoTransmissao = remessa.Configuracao.Beneficiario.CodigoTransmissaoCNAB400;
            else if (configuracaoAdapter.LeiauteRemessa == "CNAB240")
                configuracaoAdapter.Beneficiario.CodigoTransmissao = remessa.Configuracao.Beneficiario.CodigoTransmissaoCNAB240;

            // The generation time is fixed once and used both for the daily lookup and for the
            // name.
            remessa.DataGeracao = DateTime.Now;

            // The suffix is the query result's CodigoRegistro plus one, so a result of 2 gives 3.
            long numeroRemessa = fachada.ObterQuandidadeRemessasDia(remessa.DataGeracao).CodigoRegistro + 1;

            string tipoRemessa = "";

            // The name prefix is "CB" for Bradesco, the beneficiary code for Sicredi and "RM" for
            // any other bank.
            if (remessa.Configuracao.Beneficiario.ContaCorrente.Banco.CodigoBanco == (int)EBanco.Bradesco)
            {
               tipoRemessa= "CB";
            }
           
            else if (remessa.Configuracao.Beneficiario.ContaCorrente.Banco.CodigoBanco == (int)EBanco.Sicredi)
            {
                tipoRemessa = remessa.Configuracao.Beneficiario.CodigoBeneficiario;
            }
            else
            {
                tipoRemessa = "RM";
            }

            // Sicredi names are the prefix, the month code, a two-digit day, a dot and a
            // three-digit suffix: beneficiary code X in month 11, day 7, suffix 3 gives
            // "XN07.003". Other banks use prefix, day, month and a two-digit suffix, so Bradesco
            // on day 5 of month 3 with suffix 3 gives "CB050303".
            if (remessa.Configuracao.Beneficiario.ContaCorrente.Banco.CodigoBanco == (int)EBanco.Sicredi)
            {
                remessa.NomeArquivo = tipoRemessa + ObterCodigoMes(remessa.Configuracao.Beneficiario.ContaCorrente.Banco.CodigoBanco, remessa.DataGeracao) + remessa.DataGeracao.ToString("dd") + "." + numeroRemessa.ToString().PadLeft(3, '0');
            }
            else
                remessa.NomeArquivo = tipoRemessa + remessa.DataGeracao.ToString("ddMM")  + numeroRemessa.ToString().PadLeft(2, '0');

            // The sequence and the remittance record are updated only after the file has been
            // generated.
            Retorno retorno = UtilitarioBoleto.GerarRemessa(boletosAdapter, configuracaoAdapter, remessa.NomeArquivo);

            if (retorno.Status)
            {
                // The stored sequence is the configuration's current value plus one; if that
                // update fails, the remittance record is not created.
                retorno = fachada.AtualizarSequenciaRemessa(remessa.Configuracao.Codigo, remessa.Configuracao.SequenciaArquivoRemessa + 1);
                if (!retorno.Status)
                    return retorno;
                else
                    return fachada.CriarRegistroRemessa(remessa);
            }
            else
            {
                return retorno;
            }
        }

        /// <summary>
        /// Returns the month code used in remittance names. For Sicredi, months 1 to 9 become a
        /// single digit and 10, 11 and 12 become O, N and D; other banks get the two-digit month,
        /// such as 03.
        /// </summary>
        private static string ObterCodigoMes(int codigoBanco, DateTime data)
        {
            switch (codigoBanco)
            {
                case (int)EBanco.Sicredi:
                    if (int.Parse(data.ToString("MM")) < 10)
                    {
                        return int.Parse(data.ToString("MM")).ToString();
                    }
                    else if (int.Parse(data.ToString("MM")) == 10)
                    {
                        return "O";
                    }
                    else if (int.Parse(data.ToString("MM")) == 11)
                    {
                        return "N";
                    }
                    else
                    {
                        return "D";
                    }
                default:
                    return data.ToString("MM");
            }
        }

        /// <summary>
        /// Preenche um titulo não encontrado no retorno bancário (este titulo será baixado por retorno em outro metodo)
        /// </summary>
        private static Boleto PreencherTituloNaoEncontrado(ConfiguracaoBoleto configuracao, RetornoCobranca retornoCobranca)
        {
            // Builds a settled slip and title for a return record that matches no stored slip,
            // using only the return data and the configuration. It reads the logged company and
            // the "Credencial" item from the current session, so it needs an authenticated
            // context.
            MivoZa.FachadaPersistencia.Fachadas.FachadaFinanceiro fachada = new MivoZa.FachadaPersistencia.Fachadas.FachadaFinanceiro();

            GalraRex.DominioProblema.Financeiro.TipoDocumento tipoDocumento = fachada.ObterTipoDocumentoBoleto();

            Boleto boleto = new Boleto();
            TituloFinanceiro titulo = new TituloFinanceiro();

            boleto.Aceite = configuracao.Aceite;
            boleto.Carteira = configuracao.Carteira;
            boleto.CodigoBanco = configuracao.Beneficiario.ContaCorrente.Banco.CodigoBanco;
            boleto.CodigoBeneficiario = configuracao.Beneficiario.CodigoBeneficiario;
            boleto.Configuracao = configuracao;
            boleto.DataDocumento = retornoCobranca.DataOcorrencia;
            boleto.DataProcessamento = retornoCobranca.DataOcorrencia;
            boleto.DataVencimento = retornoCobranca.Boleto.DataVencimento;
            boleto.Especie = configuracao.Especie;
            boleto.Moeda = "9";
            boleto.NomeBeneficiario = configuracao.Beneficiario.Nome;
            boleto.NossoNumero = retornoCobranca.Boleto.NossoNumero;
            boleto.NumeroDocumento = retornoCobranca.Boleto.NumeroDocumento;
            boleto.Pagador.Nome = retornoCobranca.Boleto.Pagador.Nome;
            boleto.ValorDocumento = retornoCobranca.Boleto.ValorDocumento;
            titulo.CodigoEmpresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<DradaRix.PrototipoCriador.Interfaces.DominioProblema.IEmpresa>(ConstantesSessao.ObtenhaInstancia().EmpresaLogada).Codigo;
            titulo.NumeroDuplicata = retornoCobranca.Boleto.NumeroDocumento;
            JalteTia.Seguranca.Interfaces.ICredencial credencial = ContextoPrincipal.Principal.Sessao.ObtenhaItem<JalteTia.Seguranca.Interfaces.ICredencial>("Credencial");
            titulo.CodigoUsuario = credencial.Codigo;
            titulo.NomeUsuario = credencial.Login;
            titulo.NossoNumero = retornoCobranca.Boleto.NossoNumero;
            titulo.DataEntrada = DateTime.Now;
            titulo.DataEmissao = retornoCobranca.DataOcorrencia;
            titulo.DataVencimento = retornoCobranca.Boleto.DataVencimento;
            titulo.Cliente.Nome = retornoCobranca.Boleto.Pagador.Nome;
            titulo.CodigoTipoDocumento = tipoDocumento.Codigo;
            titulo.NomeTipoDocumento = tipoDocumento.Descricao;
            // Saldo 0 together with the paid, interest and discount amounts from the return
            // records the title as fully settled.
            titulo.Saldo = 0;
            titulo.ValorPago = retornoCobranca.ValorTitulo;
            titulo.ValorJuros = retornoCobranca.ValorJurosMulta;
            titulo.Desconto = retornoCobranca.ValorDescontos;
            titulo.ValorVencimento = retornoCobranca.Boleto.ValorDocumento;
            titulo.Observacoes = "TÍTULO BAIXADO POR RETORNO BANCÁRIO (TÍTULO NÃO ENCONTRADO)";
            titulo.Status = EStatusTituloFinanceiro.Quitado;
            boleto.Titulo = titulo;
            
            return boleto;
        }

        /// <summary>
        /// Parses a bank return file and pairs each record with its stored slip, looked up by
        /// configuration, document number and nosso número; unmatched records get a settled
        /// placeholder from PreencherTituloNaoEncontrado. A parse failure yields a result that
        /// carries only its message.
        /// </summary>
        public static RetornoConsulta<RetornoCobranca> ObterRetorno(ConfiguracaoBoleto configuracao, string diretorioArquivo)
        {
            RetornoConsulta<RetornoAdapter> retorno = UtilitarioRetorno.ObterRetorno(UtilitarioAdaptacao.ConverterConfiguracaoParaAdapter(configuracao), diretorioArquivo);

            if (retorno.Retorno.Status)
            {
                FachadaBoletos fachada = new FachadaBoletos();
                List<RetornoCobranca> registrosRetorno = new List<RetornoCobranca>();

                foreach (RetornoAdapter retornoAdapter in retorno.Registros)
                {
                    RetornoCobranca retornoCobranca = UtilitarioAdaptacao.ConverterAdapterParaRetornoCobranca(retornoAdapter);
                    Boleto boleto = fachada.ObterBoleto(configuracao.Codigo, retornoCobranca.Boleto.Titulo.NumeroDocumento, retornoCobranca.Boleto.NossoNumero.ToString());

                    if (boleto != null)
                    {
                        // A found slip replaces the one parsed from the file, while the record's
                        // other return fields stay as parsed.
                        retornoCobranca.Boleto = boleto;
                    }
                    else
                    {
                        retornoCobranca.Boleto = ProcessosBoleto.PreencherTituloNaoEncontrado(configuracao, retornoCobranca);
                    }

                    registrosRetorno.Add(retornoCobranca);
                }

                return new RetornoConsulta<RetornoCobranca>(registrosRetorno);
            }
            else
            {
                return new RetornoConsulta<RetornoCobranca>(retorno.Retorno.Mensagem);
            }
        }
    }
}
