/*
 * Turns a service-invoice movement into an electronic service invoice (NFS-e) model and writes
 * that model to a PostgreSQL schema. On creation it builds the model by reading company, client,
 * product and carrier rows, then inserts the header, items with their value rows, service with its
 * values and location, and an audit row inside one transaction. It inserts the header first
 * because every child row needs its key. Editing updates the header, deletes the child rows and
 * inserts them again. Separate public methods change the status, read and update the audit row,
 * and list receivable document numbers.
 */
using GalraRex.FachadaPersistencia.Uteis;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.DominioProblema.NFSe;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces.NFSe;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Utilitarios;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao
{
    /// <summary>
    /// Persistence mapper for IMovimentacaoNfse. The base class provides the command factory and
    /// the transaction calls. Every SQL statement here is built as text, with string values passed
    /// through Escapar and integer keys through Inteiro.
    /// </summary>
    public class MapeadorNfse : MapeadorCRUD<IMovimentacaoNfse>
    {
        /// <summary>
        /// Empty override: this mapper needs no setup before use.
        /// </summary>
        protected override void iniciar()
        {

        }

        /// <summary>
        /// Creates the invoice. It builds the model, opens a transaction, then chains header,
        /// items, service and audit. Each step runs only if the one before reported success. The
        /// first failure rolls back and returns that step's message. Full success commits and
        /// returns the new header key.
        /// </summary>
        public override Retorno Criar(IMovimentacaoNfse objeto)
        {
            // The model is read before the transaction opens, so those SELECTs run outside it. A
            // null model from OterNfsePreenchida makes nfse.Rps throw, and the catch below reports
            // that as a failure.
            try
            {
                INFSe nfse = OterNfsePreenchida(objeto);

                // From here on every insert shares one transaction, so a later failure also undoes
                // the header and items already written.
                InicieTransacao();

                // PersistirCabecalho also stores the new key in objeto.CodigoMovimentacao and
                // returns it in CodigoRegistro. Every child insert below uses that key as its
                // foreign key.
                Retorno retornoCabecalho = PersistirCabecalho(nfse.Rps, objeto);

                if (retornoCabecalho.Status)
                {
                    // ListaItens can be null when the company row is missing. PersistirItens then
                    // fails inside its own try and returns a failed Retorno, and this method rolls
                    // back.
                    Retorno retornoItens = PersistirItens(nfse.Rps.ListaItens, retornoCabecalho.CodigoRegistro);

                    if (retornoItens.Status)
                    {
                        // Writes the service row and, through PersistirServico, its values row and
                        // location row, all linked by the same header key.
                        Retorno retornoServico = PersistirServico(nfse.Rps.Servico, retornoCabecalho.CodigoRegistro);

                        if (retornoServico.Status)
                        {
                            // The audit row is written last, so an invoice that reaches commit
                            // always has exactly one audit row from this path.
                            Retorno retornoAuditoria = PersistirAuditoria(retornoCabecalho.CodigoRegistro);

                            if (retornoAuditoria.Status)
                            {
                                // Commit happens only after all four steps report Status true.
                                AceiteTransacao();

                                return new Retorno(true, retornoCabecalho.CodigoRegistro);
                            }
                            else
                            {
                                // Each failure branch rolls back first and then passes on the
                                // failing step's message unchanged. The caller cannot tell which
                                // step failed except from that text.
                                RejeiteTransacao();
                                return new Retorno(false, retornoAuditoria.Mensagem);
                            }
                        }
                        else
                        {
                            RejeiteTransacao();
                            return new Retorno(false, retornoServico.Mensagem);
                        }

                    }
                    else
                    {
                        RejeiteTransacao();
                        return new Retorno(false, retornoItens.Mensagem);
                    }
                }
                else
                {
                    RejeiteTransacao();
                    return new Retorno(false, retornoCabecalho.Mensagem);
                }

            }
            catch (Exception ex)
            {
                // Exceptions not already turned into a Retorno by the helpers end here. They
                // include model-building errors, such as an empty Itens list read by index 0. The
                // transaction is rolled back and the exception message is returned.
                base.RejeiteTransacao();
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Updates an existing invoice. objeto.Numero serves both as the RPS number and as the
        /// tb_nfse primary key (pk_nfse). The header is updated in place, and the items and service
        /// are rebuilt. On success it returns Retorno(true) with no key.
        /// </summary>
        public override Retorno Editar(IMovimentacaoNfse objeto)
        {
            try
            {
                INFSe nfse = OterNfsePreenchida(objeto);

                InicieTransacao();

                // The UPDATE's WHERE clause uses pk_nfse = Numero. A Numero that does not match a
                // row updates nothing, yet still counts as success.
                Retorno retornoCabecalho = AlterarCabecalho(nfse.Rps, objeto);

                if (retornoCabecalho.Status)
                {
                    // Old child rows are removed before the new ones are inserted, so an edit
                    // never leaves both the old and the new items for one header. Values and
                    // location rows go before their parent rows.
                    ExcluirItens(long.Parse(objeto.Numero));
                    ExcluirServico(long.Parse(objeto.Numero));

                    // long.Parse throws FormatException on a non-numeric Numero. The catch below
                    // turns that into a rolled-back failure.
                    Retorno retornoItens = PersistirItens(nfse.Rps.ListaItens, long.Parse(objeto.Numero));

                    if (retornoItens.Status)
                    {
                        Retorno retornoServico = PersistirServico(nfse.Rps.Servico, long.Parse(objeto.Numero));

                        if (retornoServico.Status)
                        {

                            // Editing commits without touching the audit row. That row is still
                            // the one Criar wrote, or one changed by AlterarAuditoria.
                            AceiteTransacao();

                            return new Retorno(true);
                        }
                        else
                        {
                            RejeiteTransacao();
                            return new Retorno(false, retornoServico.Mensagem);
                        }

                    }
                    else
                    {
                        RejeiteTransacao();
                        return new Retorno(false, retornoItens.Mensagem);
                    }
                }
                else
                {
                    RejeiteTransacao();
                    return new Retorno(false, retornoCabecalho.Mensagem);
                }

            }
            catch (Exception ex)
            {
                base.RejeiteTransacao();
                return new Retorno(false, ex.Message);
            }
        }

        protected override IMovimentacaoNfse PreencherDominioProblema(ICursor cursor)
        {
            return null;
        }

        /// <summary>
        /// Builds the RPS part of the model from the movement, plus three fiscal flags from the
        /// prestador's company row. Every sub-object comes from its own Obter helper, and some of
        /// them can be null. The ambiente value comes from the configuration row read in
        /// OterNfsePreenchida.
        /// </summary>
        private Rps ObterRpsPreenchido(IMovimentacaoNfse movimentacao, int ambiente)
        {
            Rps rps = new Rps();

            StringBuilder sql = new StringBuilder();

            sql.Append("SELECT regime_especial_tributacao,");
            sql.Append("       opt_sn,");
            sql.Append("       inccult ");
            sql.Append("FROM empresas ");
            sql.Append("WHERE codigo = " + Inteiro(movimentacao.CodigoPrestador));

            ICursor cursor = base.ObtenhaComando(sql.ToString()).ObtenhaCursor();

            // With no company row for CodigoPrestador, the whole RPS is null and none of the
            // sub-builders run.
            if (cursor.Proximo())
            {
                // The number is parsed from the movement's Numero text. The same text is used as
                // pk_nfse when editing.
                rps.RpsNumero = movimentacao.Numero.ConverterValorParaLong();
                // Series and type are fixed here, so every RPS built by this mapper has series
                // UNICA and type 1. PersistirCabecalho and AlterarCabecalho write these fixed
                // values.
                rps.RpsSerie = "UNICA";
                rps.RpsTipo = 1;
                rps.DEmis = movimentacao.DataEmissao;
                rps.DCompetencia = movimentacao.DataCompetencia;
                rps.LocalPrestServ = movimentacao.LocalPrestacao;
                rps.NatOp = movimentacao.NaturezaOperacao.ConverterValorParaInteiro();
                rps.Operacao = movimentacao.OperacaoTributacao;
                rps.NumProcesso = movimentacao.NumeroProcesso;
                rps.RegEspTrib = cursor.ObtenhaString("regime_especial_tributacao").ConverterValorParaInteiro();
                rps.OptSn = cursor.ObtenhaString("opt_sn");
                rps.IncCult = cursor.ObtenhaString("inccult").ConverterValorParaInteiro();
                rps.Status = movimentacao.Status;
                rps.CVerificaRps = movimentacao.CodigoVerificacaoRps;
                rps.TpAmb = ambiente;
                // The substitution, installment, intermediary, civil-construction and deduction
                // builders in this class return null. Those parts of the RPS are therefore always
                // null after this method.
                rps.RpsSubs = ObterRpsSubsPreenchido(movimentacao);
                rps.Prestador = ObterPrestadorPreenchido(movimentacao.CodigoPrestador);
                rps.ListaItens = ObterItensPreenchidos(movimentacao);
                rps.ListaParcelas = ObterParcelasPreenchidas(movimentacao);
                rps.Servico = ObterServicoPreenchido(movimentacao);
                rps.Tomador = ObterTomadorPreenchido(movimentacao.CodigoTomador);
                rps.IntermServico = ObterIntermServicoPreenchido(movimentacao);
                rps.ConstCivil = ObterConstCivilPreenchido(movimentacao);
                rps.ListaDed = ObterDedsPreenchidos(movimentacao);

                // A carrier is looked up only when the movement names one. The header writers
                // check the same condition before they read rps.Transportadora.
                if (movimentacao.CodigoTransportadora != null)
                    rps.Transportadora = ObterTransportadoraPreenchida(movimentacao);

                // Other information and attached-file fields are always set to empty strings, not
                // left null.
                rps.NfsOutrasinformacoes = "";
                rps.Arquivo = "";
                rps.ExtensaoArquivo = "";

                cursor.Dispose();

                return rps;
            }
            else
            {
                return null;
            }
        }

        private RpsSubs ObterRpsSubsPreenchido(IMovimentacaoNfse movimentacao)
        {
            return null;
        }

        /// <summary>
        /// Reads the issuing company, joined to its city for the municipal code, and maps it to an
        /// IPrestador. Returns null when no company row matches.
        /// </summary>
        public IPrestador ObterPrestadorPreenchido(string codigoPrestador)
        {
            Prestador prestador = new Prestador();

            StringBuilder sql = new StringBuilder();

            sql.Append("SELECT EM.cgc,");
            sql.Append("       EM.nome,");
            sql.Append("       EM.fantasia,");
            sql.Append("       EM.inscricao_municipal, ");
            sql.Append("       EM.inscricao_estadual, ");
            sql.Append("       EM.cmc,");
            sql.Append("       EM.logradouro,");
            sql.Append("       EM.numero,");
            sql.Append("       EM.complemento,");
            sql.Append("       EM.bairro,");
            sql.Append("       EM.cidade,");
            sql.Append("       EM.cep,");
            sql.Append("       EM.telefone,");
            sql.Append("       EM.email, ");
            sql.Append("       EM.estado, ");
            sql.Append("       CC.codigo_municipio ");
            sql.Append("FROM empresas EM ");
            sql.Append("INNER JOIN cadastro_cidades CC ");
            sql.Append("ON CC.codigo = EM.cod_cidade ");
            sql.Append("WHERE EM.codigo = " + Inteiro(codigoPrestador));

            ICursor cursor = base.ObtenhaComando(sql.ToString()).ObtenhaCursor();

            if (cursor.Proximo())
            {
                // The document column holds either kind of number. Exactly 11 characters is taken
                // as a CPF. Any other length is taken as a CNPJ. The unused one is set to "0"
                // here, while the Tomador builder uses "".
                if (cursor.ObtenhaString("cgc").Length == 11)
                {
                    prestador.CpfPrest = cursor.ObtenhaString("cgc");
                    prestador.CnpjPrest = "0";
                }
                else
                {
                    prestador.CpfPrest = "0";
                    prestador.CnpjPrest = cursor.ObtenhaString("cgc");
                }

                prestador.XNome = cursor.ObtenhaString("nome");
                prestador.XFant = cursor.ObtenhaString("fantasia");
                prestador.Im = cursor.ObtenhaString("inscricao_municipal");

                // State registration is set only when it is neither "ISENTO" nor empty. Otherwise
                // Ie keeps the Prestador's default.
                if (!cursor.ObtenhaString("inscricao_estadual").Equals("ISENTO") && !cursor.ObtenhaString("inscricao_estadual").Equals(""))
                {
                    prestador.Ie = cursor.ObtenhaString("inscricao_estadual");
                }

                // The cmc value is converted twice, once to test and once to assign. Zero or a
                // value that does not convert to a positive number leaves Cmc unset.
                if (cursor.ObtenhaString("cmc").ConverterValorParaLong() > 0)
                {
                    prestador.Cmc = cursor.ObtenhaString("cmc").ConverterValorParaLong();
                }


                // Street type is always "Rua". CEP and phone are turned into longs, so any
                // formatting characters in those columns depend on how ConverterValorParaLong
                // handles them.
                prestador.EnderPrest = new EnderPrest
                {
                    TpEnd = "Rua",
                    XLgr = cursor.ObtenhaString("logradouro"),
                    Nro = cursor.ObtenhaString("numero"),
                    XCpl = cursor.ObtenhaString("complemento"),
                    XBairro = cursor.ObtenhaString("bairro"),
                    Uf = cursor.ObtenhaString("estado"),
                    CMun = cursor.ObtenhaLongo("codigo_municipio"),
                    Cep = cursor.ObtenhaString("cep").ConverterValorParaLong(),
                    Fone = cursor.ObtenhaString("telefone").ConverterValorParaLong(),
                    Email = cursor.ObtenhaString("email")
                };

                cursor.Dispose();

                return prestador;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Builds one IItem per movement item that has a product row joined to a CNAE/service
        /// record. It first reads the company's municipal tax code, which is copied into every
        /// item. Returns null when the company row is missing.
        /// </summary>
        private List<IItem> ObterItensPreenchidos(IMovimentacaoNfse movimentacao)
        {
            List<IItem> itens = new List<IItem>();

            StringBuilder sql = new StringBuilder();

            // Sequence numbers start at 1 and grow only when an item is added. Skipped items leave
            // no gap, so three movement items with the middle one unmatched get sequences 1 and 2.
            int sequencia = 1;

            sql.Append("SELECT codigo_tributacao_municipio ");
            sql.Append("FROM empresas ");
            sql.Append("WHERE codigo = " + Inteiro(movimentacao.CodigoPrestador));

            ICursor cursorCodTributMunic = base.ObtenhaComando(sql.ToString()).ObtenhaCursor();

            // The company cursor stays open for the whole loop because every item reads
            // codigo_tributacao_municipio from it.
            if (cursorCodTributMunic.Proximo())
            {
                foreach (IMovimentacaoNfseItem itemMovimentacao in movimentacao.Itens)
                {
                    Item item = new Item();

                    StringBuilder sqlItens = new StringBuilder();

                    sqlItens.Append("SELECT codigo_cnae,codigo_lista_servico ");
                    sqlItens.Append("FROM produto AS p INNER JOIN ");
                    sqlItens.Append("     tb_cnae_servico AS cs ON p.fk_cnae_servico = cs.pk_cnae_servico ");
                    // The lookup uses the current loop item, so each item gets its own CNAE and
                    // service-list code. An empty Itens list skips the loop and the method returns
                    // an empty list.
                    sqlItens.Append("WHERE p.codigo = '" + Escapar(itemMovimentacao.CodigoServico) + "'");

                    ICursor cursorCnae = base.ObtenhaComando(sqlItens.ToString()).ObtenhaCursor();

                    // Items whose service code has no product/CNAE row are left out of the list
                    // with no error. The item count can therefore be lower than
                    // movimentacao.Itens.Count.
                    if (cursorCnae.Proximo())
                    {
                        item.ItemSeq = sequencia;
                        item.ItemCod = itemMovimentacao.CodigoServico;
                        item.ItemDesc = itemMovimentacao.DescricaoServico;
                        item.ItemQtde = itemMovimentacao.Quantidade;
                        item.ItemvUnIt = itemMovimentacao.ValorUnitario;
                        item.ItemuMed = itemMovimentacao.Unidade;
                        item.ItemvlDed = 0;
                        item.ItemTrIbutavel = "";
                        item.ItemcCnae = cursorCnae.ObtenhaString("codigo_cnae").ConverterValorParaLong();
                        item.ItemTributMunicipio = cursorCodTributMunic.ObtenhaString("codigo_tributacao_municipio");
                        item.ItemnAlvara = "";
                        item.ItemvIss = itemMovimentacao.ValorIss;
                        item.ItemvDesconto = itemMovimentacao.Desconto;
                        item.ItemAliquota = itemMovimentacao.AliquotaIss;
                        item.ItemVlrTotal = itemMovimentacao.ValorTotal;

                        // The ISS base is the item's full ValorTotal. No deduction is taken off
                        // it, which matches ItemvlDed being 0 above.
                        item.ItemBaseCalculo = itemMovimentacao.ValorTotal;


                        // Whether ISS is withheld depends on the movement's LocalPrestacao code.
                        // Codes 1, 3 and 6 mean not withheld, and codes 2, 4 and 5 mean withheld.
                        // Any other code leaves all five retention fields at their defaults.
                        switch (movimentacao.LocalPrestacao)
                        {
                            case 1:
                            case 3:
                            case 6:
                                item.ItemIssRetido = "2";
                                item.ItemRespRetencao = "";
                                item.ItemvlrIssRetido = 0;
                                item.ItemBcRetido = 0;
                                item.ItemValAliqIssRetido = 0;
                                break;

                            case 2:
                            case 4:
                            case 5:
                                // In the withheld case the retained amount, base and rate copy the
                                // item's own ISS, base and rate. For example, ISS 50 on a base of
                                // 1000 at rate 5 gives retained 50, retained base 1000 and
                                // retained rate 5.
                                item.ItemIssRetido = "1";
                                item.ItemRespRetencao = "1";
                                item.ItemvlrIssRetido = item.ItemvIss;
                                item.ItemBcRetido = item.ItemBaseCalculo;
                                item.ItemValAliqIssRetido = item.ItemAliquota;
                                break;
                        }


                        item.ItemIteListServico = cursorCnae.ObtenhaString("codigo_lista_servico");
                        item.ItemExigibilidadeIss = movimentacao.NaturezaOperacao;
                        item.ItemNumProcesso = movimentacao.NumeroProcesso;
                        item.ItemDedTipo = "";
                        item.ItemDedCpfRef = "";
                        item.ItemDedCnpjRef = "";
                        item.ItemDedNfRef = "";
                        item.ItemDedvlTotRef = 0;
                        item.ItemDedPer = 0;
                        item.ItemDedValor = 0;
                        item.ItemVlrLiquido = itemMovimentacao.ValorLiquido;
                        item.ItemValAliqInss = itemMovimentacao.AliquotaInss;
                        item.ItemValInss = itemMovimentacao.ValorInss;
                        item.ItemValAliqIr = itemMovimentacao.AliquotaIr;
                        item.ItemValIr = itemMovimentacao.ValorIr;
                        item.ItemValAliqCofins = itemMovimentacao.AliquotaCofins;
                        item.ItemValCofins = itemMovimentacao.ValorCofins;
                        item.ItemValAliqCsll = itemMovimentacao.AliquotaCsll;
                        item.ItemValCsll = itemMovimentacao.ValorCsll;
                        item.ItemValAliqPis = itemMovimentacao.AliquotaPis;
                        item.ItemValPis = itemMovimentacao.ValorPis;
                        item.ItemPaisImpDevido = "";
                        // Both the ISS exigibility field and the CST field take the movement's
                        // NaturezaOperacao text. PersistirItens later writes the CST through
                        // Inteiro, so that text must parse as an integer.
                        item.ItemCst = movimentacao.NaturezaOperacao;
                        item.ItemJustDed = "";
                        item.ItemvOutrasRetencoes = 0;
                        item.ItemDescIncondicionado = 0;
                        item.ItemDescCondicionado = 0;

                        itens.Add(item);
                        sequencia++;

                        cursorCnae.Dispose();
                    }
                }
                cursorCodTributMunic.Dispose();

                return itens;
            }


            // Reached only when the company row is missing. An existing company with no matching
            // items returns an empty list instead.
            return null;
        }

        private List<IParcela> ObterParcelasPreenchidas(IMovimentacaoNfse movimentacao)
        {
            return null;
        }

        /// <summary>
        /// Builds the service block from three lookups: the company's municipal tax code, the
        /// tomador's address and city, and the CNAE of the first movement item. It returns null if
        /// either of the first two rows or the CNAE row is missing.
        /// </summary>
        private Servico ObterServicoPreenchido(IMovimentacaoNfse movimentacao)
        {
            Servico servico = new Servico();

            StringBuilder sqlUtil = new StringBuilder();
            StringBuilder sqlEndereco = new StringBuilder();
            StringBuilder sqlServicoItem = new StringBuilder();

            #region SQLUTIL

            sqlUtil.Append("SELECT codigo_tributacao_municipio ");
            sqlUtil.Append("FROM empresas ");
            sqlUtil.Append("WHERE codigo = " + Inteiro(movimentacao.CodigoPrestador));

            ICursor cursorUtil = base.ObtenhaComando(sqlUtil.ToString()).ObtenhaCursor();

            // Without the company row the method stops here, before the other two queries run.
            if (!cursorUtil.Proximo())
            {
                return null;
            }
            #endregion




            #region SQLENDERECO          
            sqlEndereco.Append("SELECT CL.endereco,");
            sqlEndereco.Append("       CL.bairro,");
            sqlEndereco.Append("       CC.estado,");
            sqlEndereco.Append("       CL.cep AS cep,");
            sqlEndereco.Append("       CL.pais AS pais,");
            sqlEndereco.Append("       CC.cidade,");
            sqlEndereco.Append("       CC.codigo_municipio ");
            sqlEndereco.Append("FROM cliente CL ");
            sqlEndereco.Append("INNER JOIN cadastro_cidades CC ON CL.codigo_cidade = CC.codigo ");
            // The service location is taken from the client (tomador) address, not from the
            // company's.
            sqlEndereco.Append("WHERE CL.codigo = " + Inteiro(movimentacao.CodigoTomador));

            ICursor cursorEndereco = base.ObtenhaComando(sqlEndereco.ToString()).ObtenhaCursor();
            #endregion

            #region SQLSERVIÇO PRODUTO
            sqlServicoItem.Append("SELECT codigo_cnae,codigo_lista_servico ");
            sqlServicoItem.Append("FROM produto AS p INNER JOIN ");
            sqlServicoItem.Append("     tb_cnae_servico AS cs ON p.fk_cnae_servico = cs.pk_cnae_servico ");
            // Only Itens[0] is consulted. An empty Itens list throws ArgumentOutOfRangeException
            // here, before any SQL for this block runs.
            sqlServicoItem.Append("WHERE p.codigo = '" + Escapar(movimentacao.Itens[0].CodigoServico) + "'");

            ICursor cursorItem = base.ObtenhaComando(sqlServicoItem.ToString()).ObtenhaCursor();
            #endregion

            // Both cursors must return a row. Because of the short-circuit, cursorItem is not
            // advanced when the address row is missing.
            if (cursorEndereco.Proximo() && cursorItem.Proximo())
            {
                var item = movimentacao.Itens[0];

                servico.CMun = cursorEndereco.ObtenhaLongo("codigo_municipio");
                // Service municipality and incidence municipality are both the tomador's
                // municipality code.
                servico.CMunIncidencia = cursorEndereco.ObtenhaLongo("codigo_municipio");
                servico.Cnae = cursorItem.ObtenhaString("codigo_cnae").ConverterValorParaLong();
                servico.CodigoAtividadeEconomica = "";
                servico.Discriminacao = item.DescricaoServico;
                servico.FPagamento = "";
                servico.IteListServico = cursorItem.ObtenhaString("codigo_lista_servico");
                // ObterLocalPrestacao reads from cursorEndereco, which has already been positioned
                // on its row by the Proximo call above.
                servico.LocalPrestacao = ObterLocalPrestacao(cursorEndereco);
                servico.PaiPreServico = cursorEndereco.ObtenhaString("pais");
                servico.SerNumAlvara = "";
                servico.SerQuantidade = item.Quantidade;
                servico.TributMunicipio = cursorUtil.ObtenhaString("codigo_tributacao_municipio");
                servico.TributacaoIss = "0";
                // The cast succeeds because ObterValoresServico always builds a Valores instance.
                servico.Valores = (Valores)ObterValoresServico(movimentacao, movimentacao.Itens);

                cursorUtil.Dispose();
                cursorEndereco.Dispose();
                cursorItem.Dispose();
                return servico;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Fills the service totals from the first item only. Items after Itens[0] do not change
        /// any total here. Taxes and rates are copied straight across, and the ISS retention fields
        /// follow the same LocalPrestacao codes as the item builder.
        /// </summary>
        private IValores ObterValoresServico(IMovimentacaoNfse movimentacao, List<IMovimentacaoNfseItem> itens)
        {
            Valores valores = new Valores();

            // An empty list throws ArgumentOutOfRangeException. Through Criar or Editar that ends
            // in a rolled-back failure.
            IMovimentacaoNfseItem item = itens[0];

            valores.ValDeducoes = 0;
            // The PIS amount goes to ValPis, while InfValPis is reset to 0 further down.
            valores.ValPis = item.ValorPis;
            valores.ValCofins = item.ValorCofins;
            valores.ValInss = item.ValorInss;
            valores.ValIr = item.ValorIr;
            valores.ValCsll = item.ValorCsll;
            valores.ValIss = item.ValorIss;

            // Codes 1, 3 and 6 keep the full net value. Codes 2, 4 and 5 withhold ISS and subtract
            // it. Any other code leaves ValServicos, ValLiquido and the retention fields at their
            // defaults.
            switch (movimentacao.LocalPrestacao)
            {
                case 1:
                case 3:
                case 6:
                    valores.IssRetido = 2;
                    valores.ValBcissRetido = 0;
                    valores.ValIssRetido = 0;
                    valores.RespRetencao = 0;
                    valores.ValServicos = item.ValorTotal;
                    valores.ValLiquido = item.ValorLiquido;
                    valores.ValLiqFatura = item.ValorLiquido;
                    break;

                case 2:
                case 4:
                case 5:
                    valores.IssRetido = 1;
                    valores.ValIssRetido = valores.ValIss;
                    valores.RespRetencao = 1;
                    valores.ValServicos = item.ValorTotal;
                    valores.ValBcissRetido = item.ValorTotal;
                    // Example: ValorLiquido 1000 and ValorIss 50 give ValIssRetido 50, so
                    // ValLiquido and ValLiqFatura become 950.
                    valores.ValLiquido = item.ValorLiquido - valores.ValIssRetido;
                    valores.ValLiqFatura = item.ValorLiquido - valores.ValIssRetido;
                    break;
            }

            valores.ValOutrasRetencoes = 0;
            // The service base is the item's full total, the same choice the item builder makes
            // for ItemBaseCalculo.
            valores.ValBaseCalculo = item.ValorTotal;
            valores.ValAliqIss = item.AliquotaIss;
            valores.ValAliqPis = item.AliquotaPis;
            valores.ValAliqCofins = item.AliquotaCofins;
            valores.ValAliqIr = item.AliquotaIr;
            valores.ValAliqCsll = item.AliquotaCsll;
            valores.ValAliqInss = item.AliquotaInss;
            valores.ValDescIncond = item.Desconto;
            valores.ValDescCond = 0;

            valores.ValAliqIsSoMunic = 0;
            valores.InfValPis = 0;
            valores.InfValCofins = 0;
            valores.CargaTribValor = 0;
            valores.CargaTribPercentual = 0;
            valores.CargaTribFonte = "";
            valores.JustDed = "";

            return valores;
        }

        /// <summary>
        /// Builds the service location from a cursor already on the tomador address row. Only
        /// neighbourhood, CEP, UF, municipality code and city name come from data. Street type,
        /// street, number and complement are fixed placeholder texts.
        /// </summary>
        private LocalPrestacao ObterLocalPrestacao(ICursor cursorEndereco)
        {
            return new LocalPrestacao
            {
                SerEndBairro = cursorEndereco.ObtenhaString("bairro"),
                SerEndCep = cursorEndereco.ObtenhaString("cep").ConverterValorParaLong(),
                SerEndComplemento = "Sem Complemento",
                SerEndLgr = "Sem Logradouro",
                SerEndNumero = "Sem número",
                SerEndSiglaUf = cursorEndereco.ObtenhaString("estado"),
                SerEndTpLgr = "Rua",
                SerEndcMun = cursorEndereco.ObtenhaLongo("codigo_municipio"),
                SerEndxMun = cursorEndereco.ObtenhaString("cidade")
            };
        }

        /// <summary>
        /// Reads the client row joined to its city and maps it to a Tomador. Returns null when the
        /// client code has no row.
        /// </summary>
        private Tomador ObterTomadorPreenchido(string codigoTomador)
        {

            Tomador tomador = new Tomador();

            StringBuilder sql = new StringBuilder();

            sql.Append("SELECT CL.cgc AS cgc,");
            sql.Append("       CL.inscricao_municipal AS inscricao_municipal,");
            sql.Append("       CL.razao_social AS razao_social,");
            sql.Append("       CL.endereco AS endereco,");
            sql.Append("       CL.bairro AS bairro,");
            sql.Append("       CC.estado,");
            sql.Append("       CL.pais AS pais,");
            sql.Append("       CL.cep AS cep,");
            sql.Append("       CL.telefone AS telefone,");
            sql.Append("       CL.email AS email,");
            sql.Append("       CL.site AS site,");
            sql.Append("       CL.inscricao_estadual AS inscricao_estadual,");
            sql.Append("       CC.codigo_municipio,");
            sql.Append("       CC.cidade AS cidade ");
            sql.Append("FROM cliente CL ");
            sql.Append("INNER JOIN cadastro_cidades CC ON CL.codigo_cidade = CC.codigo ");
            sql.Append("WHERE CL.codigo = " + Inteiro(codigoTomador));

            ICursor cursor = base.ObtenhaComando(sql.ToString()).ObtenhaCursor();

            if (cursor.Proximo())
            {
                // Same 11-character rule as the Prestador: 11 characters is a CPF, anything else
                // is a CNPJ. The unused document is set to an empty string here, not "0".
                if (cursor.ObtenhaString("cgc").Length == 11)
                {
                    tomador.TomaCnpj = "";
                    tomador.TomaCpf = cursor.ObtenhaString("cgc");
                }
                else
                {
                    tomador.TomaCnpj = cursor.ObtenhaString("cgc");
                    tomador.TomaCpf = "";
                }

                tomador.TomaIm = cursor.ObtenhaString("inscricao_municipal");
                tomador.TomaRazaoSocial = cursor.ObtenhaString("razao_social");
                tomador.TomatpLgr = "";
                tomador.TomaEndereco = cursor.ObtenhaString("endereco");
                tomador.TomaNumero = "";
                tomador.TomaComplemento = "";
                tomador.TomaBairro = cursor.ObtenhaString("bairro");
                tomador.TomacMun = cursor.ObtenhaString("codigo_municipio").ConverterValorParaLong();
                tomador.TomaxMun = cursor.ObtenhaString("cidade");
                tomador.TomaUf = cursor.ObtenhaString("estado");
                tomador.TomaPais = cursor.ObtenhaString("pais");
                tomador.TomaCep = cursor.ObtenhaString("cep").ConverterValorParaLong();
                tomador.TomaTelefone = cursor.ObtenhaString("telefone").ConverterValorParaLong();
                tomador.TomaEmail = cursor.ObtenhaString("email");
                tomador.TomaSite = cursor.ObtenhaString("site");
                tomador.TomaIe = cursor.ObtenhaString("inscricao_estadual");
                tomador.TomaIme = "";
                tomador.DocTomadorEstrangeiro = "";

                cursor.Dispose();

                return tomador;
            }
            else
            {
                return null;
            }

        }

        private IntermServico ObterIntermServicoPreenchido(IMovimentacaoNfse movimentacao)
        {
            return null;
        }

        private ConstCivil ObterConstCivilPreenchido(IMovimentacaoNfse movimentacao)
        {
            return null;
        }

        private List<Material> ObterMateriaisPreenchidos(IMovimentacaoNfse movimentacao)
        {
            return null;
        }

        private List<IDed> ObterDedsPreenchidos(IMovimentacaoNfse movimentacao)
        {
            return null;
        }

        private Transportadora ObterTransportadoraPreenchida(IMovimentacaoNfse movimentacao)
        {
            Transportadora t = new Transportadora();

            StringBuilder sql = new StringBuilder();

            sql.Append("SELECT TR.nome,");
            sql.Append("       TR.cgc,");
            sql.Append("       TR.inscricao_estadual,");
            sql.Append("       TR.endereco,");
            sql.Append("       TR.uf,");
            sql.Append("       CC.codigo_municipio ");
            sql.Append("FROM transportadora TR ");
            sql.Append("INNER JOIN cadastro_cidades CC ON TR.codigo_cidade = CC.codigo ");
            sql.Append("WHERE TR.codigo = " + Inteiro(movimentacao.CodigoTransportadora));

            ICursor cursor = base.ObtenhaComando(sql.ToString()).ObtenhaCursor();

            if (cursor.Proximo())
            {
                t.TraNome = cursor.ObtenhaString("nome");
                t.TraCpfcnpj = cursor.ObtenhaString("cgc");
                t.TraIe = cursor.ObtenhaString("inscricao_estadual").ConverterValorParaLong();
                t.TraPlaca = movimentacao.PlacaVeiculo;
                t.TraEnd = cursor.ObtenhaString("endereco");
                t.TraMun = cursor.ObtenhaString("codigo_municipio").ConverterValorParaLong();
                t.TraUf = cursor.ObtenhaString("uf");
                t.TraPais = "BR";
                t.TraTipoFrete = movimentacao.TipoFrete;

                cursor.Dispose();

                return t;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Entry point that builds the whole model. It takes the first row of tb_configuracao_nfse
        /// for the layout version and environment, then delegates to ObterRpsPreenchido. Returns
        /// null when the configuration table is empty. The Rps inside can still be null.
        /// </summary>
        public INFSe OterNfsePreenchida(IMovimentacaoNfse movimentacao)
        {
            // No ORDER BY or filter is used, so with several configuration rows the one returned
            // first by the database is used.
            ICursor cursor = base.ObtenhaComando("SELECT * FROM tb_configuracao_nfse").ObtenhaCursor();

            if (cursor.Proximo())
            {
                // The model type is fixed to "NFSe". Versao is read as a short and ambiente as an
                // int, which ObterRpsPreenchido stores in TpAmb.
                return new NfSe
                {
                    ModeloDocumento = "NFSe",
                    Versao = cursor.ObtenhaShort("versao"),
                    Rps = (IRps)ObterRpsPreenchido(movimentacao, cursor.ObtenhaInteiro("ambiente"))
                };
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Inserts the header row, then takes the key that insert drew from the pk_nfse sequence
        /// on the same connection and stores it in CodigoMovimentacao.
        /// </summary>
        private Retorno PersistirCabecalho(IRps rps, IMovimentacaoNfse movimentacao)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append("INSERT INTO tb_nfse(");
                sql.Append("rps_numero,rps_serie,rps_tipo,data_emissao,data_competencia,local_prestacao_servico,");
                sql.Append("natureza_operacao,operacao_tributacao,numero_processo,status_rps,codigo_verificacao_rps,");
                sql.Append("fk_empresa,fk_cliente,fk_transportadora,placa_veiculo,tipo_frete");
                sql.Append(") ");
                sql.Append("VALUES(");
                sql.Append(rps.RpsNumero.ToString() + ",");
                sql.Append("'" + Escapar(rps.RpsSerie) + "',");
                sql.Append(rps.RpsTipo.ToString() + ",");
                sql.Append("'" + rps.DEmis.ToString("yyyy-MM-dd HH:mm:ss") + "',");
                sql.Append("'" + rps.DCompetencia.ToString("yyyy-MM-dd") + "',");
                sql.Append(rps.LocalPrestServ.ToString() + ",");
                sql.Append(rps.NatOp.ToString() + ",");
                sql.Append("'" + Escapar(rps.Operacao) + "',");
                sql.Append("'" + Escapar(rps.NumProcesso) + "',");
                sql.Append(rps.Status.ToString() + ",");
                sql.Append("'" + Escapar(rps.CVerificaRps) + "',");
                sql.Append(Inteiro(movimentacao.CodigoPrestador) + ",");
                sql.Append(Inteiro(movimentacao.CodigoTomador) + ",");

                // Carrier columns are filled only when the movement names a carrier. This reads
                // rps.Transportadora, so a carrier code with no matching transportadora row throws
                // here and the catch returns failure.
                if (movimentacao.CodigoTransportadora != null)
                {
                    sql.Append(Inteiro(movimentacao.CodigoTransportadora) + ",");
                    sql.Append("'" + Escapar(rps.Transportadora.TraPlaca) + "',");
                    sql.Append(Inteiro(rps.Transportadora.TraTipoFrete));
                }
                else
                {
                    // Without a carrier the row stores carrier key 0, an empty plate and freight
                    // type 1. AlterarCabecalho writes the same defaults.
                    sql.Append("0,'',1");
                }

                sql.Append(") ");

                base.ObtenhaComando(sql.ToString()).Execute();

                // currval returns the value last drawn from the pk_nfse sequence in this session.
                // It is read right after the INSERT, so it is the new header's key even when other
                // sessions insert at the same time.
                ICursor cursor = base.ObtenhaComando("SELECT currval(pg_get_serial_sequence('tb_nfse', 'pk_nfse')) AS ultimocodigo").ObtenhaCursor();

                if (cursor.Proximo())
                {
                    movimentacao.CodigoMovimentacao = cursor.ObtenhaLongo("ultimocodigo");

                    cursor.Dispose();
                }

                // If the currval query returned no row, CodigoMovimentacao keeps whatever the
                // object already held, and that value is returned.
                return new Retorno(true, movimentacao.CodigoMovimentacao);
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Inserts one substituted-RPS row linked to the header key. Numeric fields are appended
        /// without quotes and the series is escaped. Errors are not caught here and reach the
        /// caller.
        /// </summary>
        private void PersistirRpsSubstituicao(IRpsSubs rpsSubs, long codigoMovimentacao)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("INSERT INTO tb_rps_substituido(");
            sql.Append("fk_nfse,numero_rps_substituido,serie_rps,tipo_rps,numero_nfse_subistituida");
            sql.Append(") ");
            sql.Append("VALUES(");
            sql.Append(codigoMovimentacao.ToString() + ",");
            sql.Append(rpsSubs.SubsNumero + ",");
            sql.Append("'" + Escapar(rpsSubs.SubsSerie) + "',");
            sql.Append(rpsSubs.SubsTipo + ",");
            sql.Append(rpsSubs.SubsNfSeNumero);
            sql.Append(") ");

            base.ObtenhaComando(sql.ToString()).Execute();
        }

        /// <summary>
        /// Inserts each item, then finds its new key and inserts its value row. It stops at the
        /// first value-row failure and returns that message. A null list throws inside the try and
        /// comes back as a failed Retorno.
        /// </summary>
        private Retorno PersistirItens(List<IItem> itens, long codigoMovimentacao)
        {
            try
            {
                // An empty list inserts nothing and still reports success.
                foreach (IItem item in itens)
                {
                    StringBuilder sql = new StringBuilder();

                    sql.Append("INSERT INTO tb_nfse_item(");
                    sql.Append("fk_nfse,sequencia,codigo,descricao,codigo_unidade_medida,item_tribuitavel,");
                    sql.Append("cnae,codigo_tributacao_municipio,numero_alvara,retencao_iss,responsavel_retencao,codigo_lista_servico,");
                    sql.Append("codigo_natureza_operacao,municipio_incidencia,numero_processo,tipo_deducao,cpf_referencia_deducao,");
                    sql.Append("cnpj_referencia_deducao,numero_referencia_deducao,justivificativa_deducao,pais_imposto_devido,cst");
                    sql.Append(") ");
                    sql.Append("VALUES(");
                    sql.Append(codigoMovimentacao.ToString() + ",");
                    sql.Append(item.ItemSeq.ToString() + ",");
                    sql.Append("'" + Escapar(item.ItemCod) + "',");
                    sql.Append("'" + Escapar(item.ItemDesc) + "',");
                    sql.Append("'" + Escapar(item.ItemuMed) + "',");
                    sql.Append("'" + Escapar(item.ItemTrIbutavel) + "',");
                    sql.Append(item.ItemcCnae.ToString() + ",");
                    sql.Append("'" + Escapar(item.ItemTributMunicipio) + "',");
                    sql.Append("'" + Escapar(item.ItemnAlvara) + "',");
                    sql.Append(item.ItemIssRetido.ConverterValorParaDouble().ToString() + ",");
                    sql.Append(item.ItemRespRetencao.ConverterValorParaDouble().ToString() + ",");
                    sql.Append("'" + Escapar(item.ItemIteListServico) + "',");
                    sql.Append(item.ItemExigibilidadeIss.ConverterValorParaInteiro().ToString() + ",");
                    sql.Append(item.ItemcMunIncidencia.ConverterValorParaLong().ToString() + ",");
                    sql.Append("'" + Escapar(item.ItemNumProcesso) + "',");
                    sql.Append("'" + Escapar(item.ItemDedTipo) + "',");
                    sql.Append("'" + Escapar(item.ItemDedCpfRef) + "',");
                    sql.Append("'" + Escapar(item.ItemDedCnpjRef) + "',");
                    sql.Append(item.ItemDedNfRef.ConverterValorParaInteiro().ToString() + ",");
                    sql.Append("'" + Escapar(item.ItemJustDed) + "',");
                    sql.Append("'" + Escapar(item.ItemPaisImpDevido) + "',");
                    sql.Append(Inteiro(item.ItemCst));
                    sql.Append(") ");

                    base.ObtenhaComando(sql.ToString()).Execute();

                    // The new item key is taken as the highest pk_nfse_item for this header. This
                    // matches the row just inserted only while keys grow with each insert and no
                    // other session adds items to the same header.
                    ICursor cursor = base.ObtenhaComando("SELECT MAX(pk_nfse_item) AS ultimocodigo FROM tb_nfse_item WHERE fk_nfse = " + codigoMovimentacao.ToString()).ObtenhaCursor();

                    if (cursor.Proximo())
                    {
                        // The value row's foreign key is the item key, not the header key, so
                        // ExcluirItensValor deletes by item key.
                        Retorno retorno = PersistirItemValor(item, cursor.ObtenhaLongo("ultimocodigo"));

                        if (retorno.Status)
                        {
                            cursor.Dispose();
                        }
                        else
                        {
                            return new Retorno(false, retorno.Mensagem);
                        }
                    }
                }

                // Reached only when every item and value row was written.
                return new Retorno(true, "Itens incluídos com sucesso!");
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Writes the numeric values of one item. Every amount goes through UtilitarioDouble.ToBd
        /// before it is placed in the SQL text. Failures come back as a Retorno, not as an
        /// exception.
        /// </summary>
        private Retorno PersistirItemValor(IItem item, long codigoItemMovimentacao)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append("INSERT INTO tb_nfse_item_valores(");
                sql.Append("fk_nfse_item,quantidade,valor_unitario,valor_liquido,valor_total,");
                sql.Append("valor_desconto,valor_deducao,valor_iss,valor_aliquota_iss,base_de_calculo,");
                sql.Append("valor_iss_retido,valor_nota_referencia_deducao,aliquota_inss,");
                sql.Append("valor_inss,aliquota_ir,valor_ir,aliquota_cofins,valor_cofins,");
                sql.Append("aliquota_csll,valor_csll,aliquota_pis,valor_pis,reducao_base_calculo_retido,");
                sql.Append("base_calculo_retido,aliquota_iss_retido,outras_retencoes,desconto_incondicionado,desconto_condicionado");
                sql.Append(") ");
                sql.Append("VALUES(");
                sql.Append(codigoItemMovimentacao.ToString() + ",");
                sql.Append(UtilitarioDouble.ToBd(item.ItemQtde) + ",");
                sql.Append(UtilitarioDouble.ToBd(item.ItemvUnIt) + ",");
                sql.Append(UtilitarioDouble.ToBd(item.ItemVlrLiquido) + ",");
                sql.Append(UtilitarioDouble.ToBd(item.ItemVlrTotal) + ",");
                sql.Append(UtilitarioDouble.ToBd(item.ItemvDesconto) + ",");
                sql.Append(UtilitarioDouble.ToBd(item.ItemDedValor) + ",");
                sql.Append(UtilitarioDouble.ToBd(item.ItemvIss) + ",");
                sql.Append(UtilitarioDouble.ToBd(item.ItemAliquota) + ",");
                sql.Append(UtilitarioDouble.ToBd(item.ItemBaseCalculo) + ",");
                sql.Append(UtilitarioDouble.ToBd(item.ItemvlrIssRetido) + ",");
                // valor_nota_referencia_deducao takes ItemDedValor, the same value as
                // valor_deducao two columns earlier. The item builder sets it to 0.
                sql.Append(UtilitarioDouble.ToBd(item.ItemDedValor) + ",");
                sql.Append(UtilitarioDouble.ToBd(item.ItemValAliqInss) + ",");
                sql.Append(UtilitarioDouble.ToBd(item.ItemValInss) + ",");
                sql.Append(UtilitarioDouble.ToBd(item.ItemValAliqIr) + ",");
                sql.Append(UtilitarioDouble.ToBd(item.ItemValIr) + ",");
                sql.Append(UtilitarioDouble.ToBd(item.ItemValAliqCofins) + ",");
                sql.Append(UtilitarioDouble.ToBd(item.ItemValCofins) + ",");
                sql.Append(UtilitarioDouble.ToBd(item.ItemValAliqCsll) + ",");
                sql.Append(UtilitarioDouble.ToBd(item.ItemValCsll) + ",");
                sql.Append(UtilitarioDouble.ToBd(item.ItemValAliqPis) + ",");
                sql.Append(UtilitarioDouble.ToBd(item.ItemValPis) + ",");
                sql.Append(UtilitarioDouble.ToBd(item.ItemRedBcRetido) + ",");
                sql.Append(UtilitarioDouble.ToBd(item.ItemBcRetido) + ",");
                sql.Append(UtilitarioDouble.ToBd(item.ItemValAliqIssRetido) + ",");
                sql.Append(UtilitarioDouble.ToBd(item.ItemvOutrasRetencoes) + ",");
                sql.Append(UtilitarioDouble.ToBd(item.ItemDescIncondicionado) + ",");
                sql.Append(UtilitarioDouble.ToBd(item.ItemDescCondicionado));
                sql.Append(") ");

                base.ObtenhaComando(sql.ToString()).Execute();

                return new Retorno(true, "Item valor inserido com sucesso!");
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Inserts one installment row per entry, linked to the header key. Errors reach the caller
        /// uncaught, and a null list throws at the foreach.
        /// </summary>
        private void PersistirParcelas(List<IParcela> parcelas, long codigoMovimentacao)
        {
            foreach (IParcela parcela in parcelas)
            {
                StringBuilder sql = new StringBuilder();

                sql.Append("INSERT INTO tb_nfse_parcelas(");
                sql.Append("fk_nfse,sequencia,valor,data_vencimento,numero_fatura,tipo_vencimento,descricao_tipo_vencimento,valor_liquido,valor_desconto");
                sql.Append(") ");
                sql.Append("VALUES(");
                sql.Append(codigoMovimentacao.ToString() + ",");
                sql.Append(parcela.PrcSequencial + ",");
                sql.Append(UtilitarioDouble.ToBd(parcela.PrcValor) + ",");
                sql.Append(parcela.PrcDtaVencimento.ToString("yyyy-MM_dd") + ",");
                sql.Append(parcela.PrcNroFatura + ",");
                sql.Append(parcela.PrcTipVenc + ",");
                sql.Append("'" + Escapar(parcela.PrcDscTipVenc) + "',");
                sql.Append(UtilitarioDouble.ToBd(parcela.PrcValLiquido) + ",");
                sql.Append(UtilitarioDouble.ToBd(parcela.PrcValDesconto));
                sql.Append(") ");

                base.ObtenhaComando(sql.ToString()).Execute();
            }
        }

        /// <summary>
        /// Inserts the service row, then finds its key and writes the values row and the location
        /// row under it, in that order. It stops at the first failure. Any exception, such as a
        /// null servico, becomes a failed Retorno.
        /// </summary>
        private Retorno PersistirServico(IServico servico, long codigoMovimentacao)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append("INSERT INTO tb_nfse_servico(");
                sql.Append("fk_nfse,codigo_lista_servico,cnae,forma_pagamento,codigo_tributacao_municipio,descriminacao_servico,codigo_municipio_ibge,");
                sql.Append("quantidade_servico,unidade_servico,numero_alvara,pais_prestacao_servico,municipio_incidencia,recolhimento_imposto_outro_municipio,");
                sql.Append("forma_tributacao_iss,cnae_municipio,executado_vias_publicas,numero_parcelas,numero_orcamento");
                sql.Append(") ");
                sql.Append("VALUES(");
                sql.Append(codigoMovimentacao.ToString() + ",");
                sql.Append("'" + Escapar(servico.IteListServico) + "',");
                sql.Append(servico.Cnae.ToString() + ",");
                sql.Append("'" + Escapar(servico.FPagamento) + "',");
                sql.Append("'" + Escapar(servico.TributMunicipio) + "',");
                sql.Append("'" + Escapar(servico.Discriminacao) + "',");
                sql.Append(servico.CMun.ToString() + ",");
                sql.Append(UtilitarioDouble.ToBd(servico.SerQuantidade) + ",");
                sql.Append("'" + Escapar(servico.SerUnidade) + "',");
                sql.Append("'" + Escapar(servico.SerNumAlvara) + "',");
                sql.Append("'BR',");
                sql.Append(servico.CMunIncidencia.ToString() + ",");
                // A null or empty ObrigoMunic is written as 0. Any other value must parse as an
                // integer in Inteiro.
                if (!String.IsNullOrEmpty(servico.ObrigoMunic))
                {
                    sql.Append(Inteiro(servico.ObrigoMunic) + ",");
                }
                else
                {
                    sql.Append("0,");
                }
                // The service builder sets TributacaoIss to "0", so this writes 0 for services
                // built in this class.
                sql.Append(Inteiro(servico.TributacaoIss) + ",");
                sql.Append("'" + Escapar(servico.CodigoAtividadeEconomica) + "',");
                sql.Append(UtilitarioDouble.ToBd(servico.ServicoViasPublicas) + ",");
                sql.Append(servico.NumeroParcelas.ToString() + ",");
                sql.Append(servico.NroOrcamento);
                sql.Append(") ");

                base.ObtenhaComando(sql.ToString()).Execute();

                long ultimoCodigoServico = 0;

                // The service key is found with the same highest-key-per-header approach used for
                // items. With no row, ultimoCodigoServico stays 0 and the child rows are written
                // with key 0.
                ICursor cursor = base.ObtenhaComando("SELECT MAX(pk_nfse_servico) AS ultimocodigo FROM tb_nfse_servico WHERE fk_nfse = " + codigoMovimentacao.ToString()).ObtenhaCursor();

                if (cursor.Proximo())
                {
                    ultimoCodigoServico = cursor.ObtenhaLongo("ultimocodigo");

                }

                cursor.Dispose();

                // The values row and the location row both hang off the service key, which is the
                // key ExcluirServico reads to delete them.
                Retorno retornoValores = PersistirServicoValor(servico.Valores, ultimoCodigoServico);

                if (retornoValores.Status)
                {
                    Retorno retornoPrestacao = PersistirServicoLocalPrestacao(servico.LocalPrestacao, ultimoCodigoServico);

                    if (retornoPrestacao.Status)
                    {
                        return new Retorno(true, "Serviço incluído com sucesso!");
                    }
                    else
                    {
                        return new Retorno(false, retornoPrestacao.Mensagem);
                    }
                }
                else
                {
                    return new Retorno(false, retornoValores.Mensagem);
                }
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Writes the service totals, one column per IValores field. Amounts go through
        /// UtilitarioDouble.ToBd. IssRetido and NroFatura are appended as plain numbers.
        /// RespRetencao is written as quoted text.
        /// </summary>
        private Retorno PersistirServicoValor(IValores valores, long codigoServico)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append("INSERT INTO tb_nfse_servico_valores(");
                sql.Append("fk_nfse_servico,valor_servico,valor_deducoes,valor_pis,valor_cofins,");
                sql.Append("valor_inss,valor_ir,valor_csll,iss_retido,responsavel_retencao,");
                sql.Append("item_tributavel,valor_iss,valor_iss_retido,valor_outras_retencoes,");
                sql.Append("base_de_calculo,aliquota_iss,aliquota_pis,aliquota_cofins,aliquota_ir,");
                sql.Append("aliquota_csll,aliquota_inss,valor_liquido,valor_desconto_incondicionado,");
                sql.Append("valor_desconto_condicionado,aliquota_iss_outro_municipio,informacao_valor_pis,");
                sql.Append("informacao_valor_cofins,valor_liquido_total_parcelas,base_calculo_iss_retido,");
                sql.Append("numero_fatura,valor_carga_tributaria,percentual_carga_tributaria,fonte_carga_tributaria,justificativa_deducao");
                sql.Append(") ");
                sql.Append("VALUES(");
                sql.Append(codigoServico.ToString() + ",");
                sql.Append(UtilitarioDouble.ToBd(valores.ValServicos) + ",");
                sql.Append(UtilitarioDouble.ToBd(valores.ValDeducoes) + ",");
                sql.Append(UtilitarioDouble.ToBd(valores.ValPis) + ",");
                sql.Append(UtilitarioDouble.ToBd(valores.ValCofins) + ",");
                sql.Append(UtilitarioDouble.ToBd(valores.ValInss) + ",");
                sql.Append(UtilitarioDouble.ToBd(valores.ValIr) + ",");
                sql.Append(UtilitarioDouble.ToBd(valores.ValCsll) + ",");
                sql.Append(valores.IssRetido.ToString() + ",");
                // The retention responsibility (0 or 1 from ObterValoresServico) is stored in a
                // text-style column, so it is wrapped in quotes.
                sql.Append("'" + valores.RespRetencao.ToString() + "',");
                sql.Append("'" + Escapar(valores.Tributavel) + "',");
                sql.Append(UtilitarioDouble.ToBd(valores.ValIss) + ",");
                sql.Append(UtilitarioDouble.ToBd(valores.ValIssRetido) + ",");
                sql.Append(UtilitarioDouble.ToBd(valores.ValOutrasRetencoes) + ",");
                sql.Append(UtilitarioDouble.ToBd(valores.ValBaseCalculo) + ",");
                sql.Append(UtilitarioDouble.ToBd(valores.ValAliqIss) + ",");
                sql.Append(UtilitarioDouble.ToBd(valores.ValAliqPis) + ",");
                sql.Append(UtilitarioDouble.ToBd(valores.ValAliqCofins) + ",");
                sql.Append(UtilitarioDouble.ToBd(valores.ValAliqIr) + ",");
                sql.Append(UtilitarioDouble.ToBd(valores.ValAliqCsll) + ",");
                sql.Append(UtilitarioDouble.ToBd(valores.ValAliqInss) + ",");
                sql.Append(UtilitarioDouble.ToBd(valores.ValLiquido) + ",");
                sql.Append(UtilitarioDouble.ToBd(valores.ValDescIncond) + ",");
                sql.Append(UtilitarioDouble.ToBd(valores.ValDescCond) + ",");
                sql.Append(UtilitarioDouble.ToBd(valores.ValAliqIsSoMunic) + ",");
                sql.Append(UtilitarioDouble.ToBd(valores.InfValPis) + ",");
                sql.Append(UtilitarioDouble.ToBd(valores.InfValCofins) + ",");
                sql.Append(UtilitarioDouble.ToBd(valores.ValLiqFatura) + ",");
                sql.Append(UtilitarioDouble.ToBd(valores.ValBcissRetido) + ",");
                sql.Append(valores.NroFatura.ToString() + ",");
                sql.Append(UtilitarioDouble.ToBd(valores.CargaTribValor) + ",");
                sql.Append(UtilitarioDouble.ToBd(valores.CargaTribPercentual) + ",");
                sql.Append("'" + Escapar(valores.CargaTribFonte) + "',");
                sql.Append("'" + Escapar(valores.JustDed) + "'");
                sql.Append(") ");

                base.ObtenhaComando(sql.ToString()).Execute();

                return new Retorno(true, "Valor do serviço incluído com sucesso!");
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Writes the service location under the service key. Municipality code and CEP are
        /// appended as numbers and the text parts are escaped.
        /// </summary>
        private Retorno PersistirServicoLocalPrestacao(ILocalPrestacao localPrestacao, long codigoServico)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append("INSERT INTO tb_nfse_servico_local_prestacao(");
                sql.Append("fk_nfse_servico,tipo_logradouro,endereco,numero,complemento,bairro,fk_cidade,cep,sigla_uf");
                sql.Append(") ");
                sql.Append("VALUES(");
                sql.Append(codigoServico.ToString() + ",");
                sql.Append("'" + Escapar(localPrestacao.SerEndTpLgr) + "',");
                sql.Append("'" + Escapar(localPrestacao.SerEndLgr) + "',");
                sql.Append("'" + Escapar(localPrestacao.SerEndNumero) + "',");
                sql.Append("'" + Escapar(localPrestacao.SerEndComplemento) + "',");
                sql.Append("'" + Escapar(localPrestacao.SerEndBairro) + "',");
                sql.Append(localPrestacao.SerEndcMun.ToString() + ",");
                sql.Append(localPrestacao.SerEndCep.ToString() + ",");
                sql.Append("'" + Escapar(localPrestacao.SerEndSiglaUf) + "'");
                sql.Append(") ");

                base.ObtenhaComando(sql.ToString()).Execute();

                return new Retorno(true, "Local do serviço de prestação incluído com sucesso!");
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Builds an insert of the service intermediary's identity, address and contact data under
        /// the header key. Nothing is caught here, so errors go to the caller.
        /// </summary>
        private void PersistirIntermServico(IIntermServico intermServico, long codigoMovimentacao)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("INSERT INTO tb_nfse_intermediario(");
            sql.Append("fk_nfse,razao_social,cnpj,cpf,inscricao_municipal,email,endereco,numero,complemento,bairro");
            sql.Append("cep,fk_cidade,telefone,inscricao_estadual");
            sql.Append(") ");
            sql.Append("VALUES(");
            sql.Append(codigoMovimentacao.ToString() + ",");
            sql.Append("'" + Escapar(intermServico.IntermRazaoSocial) + "',");
            sql.Append("'" + Escapar(intermServico.IntermCnpj) + "',");
            sql.Append("'" + Escapar(intermServico.IntermCpf) + "',");
            sql.Append("'" + Escapar(intermServico.IntermIm) + "',");
            sql.Append("'" + Escapar(intermServico.IntermEmail) + "',");
            sql.Append("'" + Escapar(intermServico.IntermEndereco) + "',");
            sql.Append("'" + Escapar(intermServico.IntermNumero) + "',");
            sql.Append("'" + Escapar(intermServico.IntermComplemento) + "',");
            sql.Append("'" + Escapar(intermServico.IntermBairro) + "',");
            sql.Append("'" + Escapar(intermServico.IntermCep) + "',");
            sql.Append(intermServico.IntermCmun + ",");
            sql.Append("'" + Escapar(intermServico.IntermFone) + "',");
            sql.Append("'" + Escapar(intermServico.ItermIE) + "'");
            sql.Append(") ");

            base.ObtenhaComando(sql.ToString()).Execute();
        }

        /// <summary>
        /// Inserts the civil-construction block, finds its key as the highest pk for this header,
        /// and then writes its material list under that key. Errors go to the caller.
        /// </summary>
        private void PersistirConstCivil(IConstCivil constCivil, long codigoMovimentacao)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("INSERT INTO tb_nfse_construcao_civil(");
            sql.Append("fk_nfse,codigo_obra,codigo_art,logradouro,complemento_endereco,numero_endereco,bairro_endereco");
            sql.Append("cep,fk_cidade,numero_cei_obra,matricula_obra,valor_reducao_base_calculo,tipo_obra");
            sql.Append(") ");
            sql.Append("VALUES(");
            sql.Append(codigoMovimentacao.ToString() + ",");
            sql.Append("'" + Escapar(constCivil.CodObra) + "',");
            sql.Append("'" + Escapar(constCivil.Art) + "',");
            sql.Append("'" + Escapar(constCivil.ObraLog) + "',");
            sql.Append("'" + Escapar(constCivil.ObraCompl) + "',");
            sql.Append("'" + Escapar(constCivil.ObraNumero) + "',");
            sql.Append("'" + Escapar(constCivil.ObraBairro) + "',");
            sql.Append(constCivil.ObraCep + ",");
            sql.Append(constCivil.ObraMun + ",");
            sql.Append("'" + Escapar(constCivil.ObraCei) + "',");
            sql.Append("'" + Escapar(constCivil.ObraMatricula) + "',");
            sql.Append(UtilitarioDouble.ToBd(constCivil.ObraValRedBc) + ",");
            sql.Append(constCivil.ObraTipo);
            sql.Append(") ");

            base.ObtenhaComando(sql.ToString()).Execute();

            // Materials are written only when this lookup returns a row. Each one is then linked
            // to the construction key, not to the header key.
            ICursor cursor = base.ObtenhaComando("SELECT MAX(pk_nfse_construcao_civil) AS ultimocodigo FROM tb_nfse_construcao_civil WHERE fk_nfse = " + codigoMovimentacao.ToString()).ObtenhaCursor();

            if (cursor.Proximo())
            {
                PersistirMateriais(constCivil.ListaMaterial, cursor.ObtenhaLongo("ultimocodigo"));

                cursor.Dispose();
            }
        }

        /// <summary>
        /// Inserts one material row per entry under the construction key. A null list throws at the
        /// foreach.
        /// </summary>
        private void PersistirMateriais(List<IMaterial> materiais, long codigoConstrucaoCivil)
        {
            foreach (IMaterial material in materiais)
            {
                StringBuilder sql = new StringBuilder();

                sql.Append("INSERT INTO tb_nfse_material_construcao_civil(");
                sql.Append("fk_nfse_construcao_civil,codigo_material,descricao,codigo_unidade_medida,sigla_unidade_medida,");
                sql.Append("quantidade,valor_total");
                sql.Append(") ");
                sql.Append("VALUES(");
                sql.Append(codigoConstrucaoCivil.ToString() + ",");
                sql.Append("'" + Escapar(material.MatCodigo) + "',");
                sql.Append("'" + Escapar(material.MatDescricao) + "',");
                sql.Append("'" + Escapar(material.MatUndMedCodigo) + "',");
                sql.Append("'" + Escapar(material.MatUndMedSigla) + "',");
                sql.Append(material.MatQuantidade + ",");
                sql.Append(UtilitarioDouble.ToBd(material.MatVlrTotal));
                sql.Append(") ");

                base.ObtenhaComando(sql.ToString()).Execute();
            }
        }

        /// <summary>
        /// Inserts one deduction row per entry under the header key. Numeric fields go through
        /// UtilitarioDouble.ToBd or are appended directly. Nothing is caught here.
        /// </summary>
        private void PersistirDeducoes(List<IDed> deducoes, long codigoMovimentaco)
        {
            foreach (IDed deducao in deducoes)
            {
                StringBuilder sql = new StringBuilder();

                sql.Append("INSERT INTO tb_nfse_deducao(");
                sql.Append("fk_nfse,sequencia,descricao,identificacao_valor_percentual,tipo_deducao,cnpj,cpf,");
                sql.Append("numero_nota_fiscal_referencia,valor_total_referencia,percentual_deduzir,");
                sql.Append("valor_deducao,quantidade_itens,valor_unitario,descricao");
                sql.Append(") ");
                sql.Append("VALUES(");
                sql.Append(codigoMovimentaco.ToString() + ",");
                sql.Append(deducao.DedSeq + ",");
                sql.Append(deducao.DedValPer + ",");
                sql.Append("'" + Escapar(deducao.DedTipo) + "',");
                sql.Append("'" + Escapar(deducao.DedCnpjRef) + "',");
                sql.Append("'" + Escapar(deducao.DedCpfRef) + "',");
                sql.Append("'" + Escapar(deducao.DednNfRef) + "',");
                sql.Append(UtilitarioDouble.ToBd(deducao.DedvlTotRef) + ",");
                sql.Append(UtilitarioDouble.ToBd(deducao.DedPer) + ",");
                sql.Append(UtilitarioDouble.ToBd(deducao.DedValor) + ",");
                sql.Append(UtilitarioDouble.ToBd(deducao.DedQtde) + ",");
                sql.Append(UtilitarioDouble.ToBd(deducao.DedValUnit) + ",");
                sql.Append("'" + Escapar(deducao.DedDescricao) + "'");
                sql.Append(") ");

                base.ObtenhaComando(sql.ToString()).Execute();
            }
        }

        /// <summary>
        /// Rewrites every header column from the rebuilt RPS for the row whose pk_nfse equals
        /// movimentacao.Numero. Failures come back as a Retorno.
        /// </summary>
        private Retorno AlterarCabecalho(IRps rps, IMovimentacaoNfse movimentacao)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append("UPDATE tb_nfse ");
                sql.Append("SET rps_numero = " + rps.RpsNumero.ToString() + ", ");
                sql.Append("rps_serie = '" + Escapar(rps.RpsSerie) + "', ");
                sql.Append("rps_tipo = " + rps.RpsTipo.ToString() + ", ");
                sql.Append("data_emissao = '" + rps.DEmis.ToString("yyyy-MM-dd HH:mm:ss") + "', ");
                sql.Append("data_competencia = '" + rps.DCompetencia.ToString("yyyy-MM-dd") + "', ");
                sql.Append("local_prestacao_servico = " + rps.LocalPrestServ.ToString() + ", ");
                sql.Append("natureza_operacao = " + rps.NatOp.ToString() + ", ");
                sql.Append("operacao_tributacao = '" + Escapar(rps.Operacao) + "', ");
                sql.Append("numero_processo = '" + Escapar(rps.NumProcesso) + "', ");
                sql.Append("status_rps = " + rps.Status.ToString() + ", ");
                sql.Append("codigo_verificacao_rps = '" + Escapar(rps.CVerificaRps) + "',");
                sql.Append("fk_empresa = " + Inteiro(movimentacao.CodigoPrestador) + ", ");
                sql.Append("fk_cliente = " + Inteiro(movimentacao.CodigoTomador) + ", ");

                // Same carrier rule as on insert. Removing the carrier from a movement resets the
                // row to key 0, empty plate and freight type 1.
                if (movimentacao.CodigoTransportadora != null)
                {
                    sql.Append("fk_transportadora = " + Inteiro(movimentacao.CodigoTransportadora) + ", ");
                    sql.Append("placa_veiculo = '" + Escapar(rps.Transportadora.TraPlaca) + "', ");
                    sql.Append("tipo_frete = " + Inteiro(rps.Transportadora.TraTipoFrete));
                }
                else
                {
                    sql.Append("fk_transportadora = 0, placa_veiculo = '', tipo_frete = 1");
                }

                // Inteiro throws FormatException on a non-numeric Numero, and the catch turns it
                // into a failed Retorno.
                sql.Append(" WHERE pk_nfse = " + Inteiro(movimentacao.Numero));

                base.ObtenhaComando(sql.ToString()).Execute();

                return new Retorno(true, "Cabeçalho alterado com sucesso!");
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Deletes the item rows of a header after deleting value rows for the item key read from
        /// the cursor's first row. Returns false, without deleting, when the header has no items or
        /// the value delete fails.
        /// </summary>
        private bool ExcluirItens(long movimentacao)
        {
            ICursor cursor = base.ObtenhaComando("SELECT pk_nfse_item FROM tb_nfse_item WHERE fk_nfse = " + movimentacao.ToString()).ObtenhaCursor();

            if (cursor.Proximo())
            {                
                // Value rows go first so that item rows are not removed while values still point
                // at them.
                if (ExcluirItensValor(cursor.ObtenhaLongo("pk_nfse_item")))
                {
                    try
                    {
                        StringBuilder sql = new StringBuilder();

                        sql.Append("DELETE FROM tb_nfse_item WHERE fk_nfse = " + movimentacao.ToString());

                        base.ObtenhaComando(sql.ToString()).Execute();

                        cursor.Dispose();

                        return true;
                    }
                    catch (Exception)
                    {
                        cursor.Dispose();
                        return false;
                    }
                }
                else
                {
                    cursor.Dispose();
                    return false;
                }
            }else
            {
                cursor.Dispose();
                return false;
            }
                       
        }

        /// <summary>
        /// Deletes the value rows of one item by item key. Returns true even when no row matched,
        /// and false only when the command throws.
        /// </summary>
        private bool ExcluirItensValor(long item)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append("DELETE FROM tb_nfse_item_valores WHERE fk_nfse_item = " + item.ToString());

                base.ObtenhaComando(sql.ToString()).Execute();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the service rows of a header after removing the values and location rows of the
        /// service key from the first row returned. Returns false when there is no service row or a
        /// child delete fails.
        /// </summary>
        private bool ExcluirServico(long movimentacao)
        {
            ICursor cursor = base.ObtenhaComando("SELECT pk_nfse_servico FROM tb_nfse_servico WHERE fk_nfse = " + movimentacao.ToString()).ObtenhaCursor();

            if (cursor.Proximo())
            {
                // With the && short-circuit, the location rows are deleted only when the values
                // delete succeeded.
                if (ExcluirServicoValor(cursor.ObtenhaLongo("pk_nfse_servico")) && ExcluirServicoLocalPrestacao(cursor.ObtenhaLongo("pk_nfse_servico")))
                {
                    try
                    {
                        StringBuilder sql = new StringBuilder();

                        sql.Append("DELETE FROM tb_nfse_servico WHERE fk_nfse = " + movimentacao.ToString());

                        base.ObtenhaComando(sql.ToString()).Execute();

                        cursor.Dispose();

                        return true;
                    }
                    catch (Exception)
                    {
                        cursor.Dispose();
                        return false;
                    }
                }
                else
                {
                    cursor.Dispose();
                    return false;
                }
            }
            else
            {
                cursor.Dispose();
                return false;
            }
        }

        /// <summary>
        /// Deletes the values rows of one service by service key. Returns true when nothing matched
        /// and false only on an exception.
        /// </summary>
        private bool ExcluirServicoValor(long servico)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append("DELETE FROM tb_nfse_servico_valores WHERE fk_nfse_servico = " + servico.ToString());

                base.ObtenhaComando(sql.ToString()).Execute();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the location rows of one service by service key, following the same true/false
        /// rule as the values delete.
        /// </summary>
        private bool ExcluirServicoLocalPrestacao(long servico)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append("DELETE FROM tb_nfse_servico_local_prestacao WHERE fk_nfse_servico = " + servico.ToString());

                base.ObtenhaComando(sql.ToString()).Execute();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sets status_rps on a header by key, outside the Criar and Editar transactions. Any
        /// database error becomes false, and updating a missing key still returns true.
        /// </summary>
        public bool AlterarStatusNfse(long movimentacao, long status)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append("UPDATE tb_nfse SET status_rps = " + status.ToString() + " WHERE pk_nfse = " + movimentacao.ToString());

                base.ObtenhaComando(sql.ToString()).Execute();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Lists receivable document numbers for an invoice number, filtered to document type 5 and
        /// series SS. Slashes are removed, so "123/1" becomes "1231". With no match the list is
        /// empty.
        /// </summary>
        public List<string> ObterNomesBoletos(string numeroNota)
        {
            ICursor cursor = base.ObtenhaComando("SELECT * FROM duplicata_receber WHERE tipo_de_documento = 5 AND serie_nf = 'SS' AND numero_da_nf = '" + Escapar(numeroNota) + "'").ObtenhaCursor();

            List<String> nomes = new List<String>();

            while (cursor.Proximo())
            {
                nomes.Add(cursor.ObtenhaString("numero_da_duplicata").Replace("/", ""));
            }

            return nomes;

        }

        /// <summary>
        /// Inserts the audit row that later updates and reads look up by fk_nfse. Criar calls it
        /// inside its transaction, so a rollback removes this row too.
        /// </summary>
        public Retorno PersistirAuditoria(long movimentacao)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append("INSERT INTO tb_auditoria_nfse(");
                sql.Append("fk_nfse,data)");
                sql.Append("VALUES(");
                sql.Append(movimentacao.ToString() + ",");
                // Only the date is stored, taken from the local clock, with no time of day.
                sql.Append("'" + DateTime.Now.ToString("yyyy-MM-dd") + "'");
                sql.Append(") ");

                base.ObtenhaComando(sql.ToString()).Execute();

                return new Retorno(true, "Auditoria incluída com sucesso!");
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Overwrites the audit row with the tax authority's response fields and today's date,
        /// matched by header key. The serie parameter is not used in the statement.
        /// </summary>
        public Retorno AlterarAuditoria(IRetornoDocumentoFiscal auditoria, long movimentacao, string serie)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append("UPDATE tb_auditoria_nfse SET ");
                // Number and protocol are written through Inteiro. A non-numeric value throws
                // FormatException and the catch returns a failed Retorno.
                sql.Append("numero = " + Inteiro(auditoria.DocNumero) + ", ");
                sql.Append("serie = '" + Escapar(auditoria.DocSerie) + "', ");
                sql.Append("chave_acesso = '" + Escapar(auditoria.DocChaAcesso) + "', ");
                sql.Append("protocolo = " + Inteiro(auditoria.DocProtocolo) + ", ");
                sql.Append("even_seq = '" + Escapar(auditoria.DocEvenSeq) + "', ");
                sql.Append("even_tipo = '" + Escapar(auditoria.DocEveTp) + "', ");
                sql.Append("even_id = '" + Escapar(auditoria.DocEveId) + "', ");
                sql.Append("dh_aut = '" + Escapar(auditoria.DocDhAut) + "', ");
                sql.Append("digest_value = '" + Escapar(auditoria.DocDigestValue) + "', ");
                sql.Append("codigo_retorno = '" + Escapar(auditoria.SitCodigo) + "', ");
                sql.Append("retorno = '" + Escapar(auditoria.SitDescricao) + "', ");
                sql.Append("xml_base64 = '" + Escapar(auditoria.DocXMLBase64) + "', ");
                sql.Append("pdf_base64 = '" + Escapar(auditoria.DocPDFBase64) + "',");
                sql.Append("data = '" + DateTime.Now.ToString("yyyy-MM-dd") + "' ");
                sql.Append("WHERE fk_nfse = " + movimentacao.ToString());

                base.ObtenhaComando(sql.ToString()).Execute();

                return new Retorno(true, "Auditoria alterada com sucesso!");
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Reads the audit row for a header into a RetornoDocumentoFiscal. With no row, an empty
        /// object is returned rather than null, so callers must check its fields.
        /// </summary>
        public IRetornoDocumentoFiscal ObterAuditoriaNFse(long movimentacao)
        {
            BRIREVAN.Utilidades.DocumentoFiscalEletronico.DominioProblema.RetornoDocumentoFiscal documento = new BRIREVAN.Utilidades.DocumentoFiscalEletronico.DominioProblema.RetornoDocumentoFiscal();

            StringBuilder sql = new StringBuilder();

            sql.Append("SELECT *");
            sql.Append("FROM tb_auditoria_nfse ");
            sql.Append("WHERE fk_nfse = " + movimentacao.ToString());

            ICursor cursor = base.ObtenhaComando(sql.ToString()).ObtenhaCursor();

            // Number and protocol are read as integers and turned back into strings, mirroring the
            // Inteiro conversion used when they were written.
            if (cursor.Proximo())
            {
                documento.DocNumero = Convert.ToString(cursor.ObtenhaInteiro("numero"));
                documento.DocSerie = cursor.ObtenhaString("serie");
                documento.DocChaAcesso = cursor.ObtenhaString("chave_acesso");
                documento.DocProtocolo = Convert.ToString(cursor.ObtenhaInteiro("protocolo"));
                documento.DocEvenSeq = cursor.ObtenhaString("even_seq");
                documento.DocEveTp = cursor.ObtenhaString("even_tipo");
                documento.DocEveId = cursor.ObtenhaString("even_id");
                documento.DocDhAut = cursor.ObtenhaString("dh_aut");
                documento.DocDigestValue = cursor.ObtenhaString("digest_value");
                documento.SitCodigo = cursor.ObtenhaString("codigo_retorno");
                documento.SitDescricao = cursor.ObtenhaString("retorno");
                documento.DocXMLBase64 = cursor.ObtenhaString("xml_base64");
                documento.DocPDFBase64 = cursor.ObtenhaString("pdf_base64");
                documento.Data = cursor.ObtenhaData("data");

                cursor.Dispose();
            }

            return documento;
        }

        /// <summary>
        /// Prepares a value for a single-quoted SQL literal. null becomes "", and each quote is
        /// doubled, so "d'agua" becomes "d''agua". Callers supply the surrounding quotes.
        /// </summary>
        private static string Escapar(object valor)
        {
            return valor == null ? "" : valor.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Turns a value into integer SQL text using the invariant culture. NumberStyles.Integer
        /// accepts surrounding spaces and a leading sign, so " -7 " gives "-7". A null value
        /// converts to an empty string, and that or any non-integer text throws FormatException. A
        /// value outside the long range throws OverflowException.
        /// </summary>
        private static string Inteiro(object valor)
        {
            return long.Parse(Convert.ToString(valor, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

    }
}
