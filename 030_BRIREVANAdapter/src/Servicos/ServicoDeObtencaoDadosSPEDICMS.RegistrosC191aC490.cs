/*
 * Builds the rows for SPED ICMS registers C191 through C490. Each public method runs a query over
 * the company's data for the configured period and turns each cursor row into an ArrayList whose
 * first element is the register code. Most methods take their keys from the parent record
 * (dadoPai.Valor.ObtenhaValor(n)) or from further up its Ancestral chain, so each must be called
 * for a parent of the right register. The methods share the fields strSQL, _empresa, _dataInicial,
 * _dataFinal and _strVersao, and add to block E totals through total_c197 and AcumuleTotalizador.
 * C470 loads every item once into _dicionarioCaixaEcf, keyed by sequence, and C490 clears the
 * _lngC470 flag so that the next C470 call queries again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using JalteTia.Anotadores.Criacao;
using SPED.PrototipoCriador.Interfaces.Fachada;
using SPED.PrototipoCriador.Uteis;
using BRIREVAN.InterfacesNegocio;
using BRIREVAN.Adapter.Utilitario;
using System.Collections;
using System.Linq;
using JalteTia.Persistencia.Interfaces;

namespace BRIREVAN.Adapter.Servicos
{
    public partial class ServicoDeObtencaoDadosSPEDICMS : ServicoDeObtencaoDadosSPED, IServicoDeObtencaoDadosSPEDICMS
    {
        /// <summary>
        /// Returns at most one C191 row holding the summed icms_valor_fcp of outbound invoices that
        /// match the parent's CST (value 2), fiscal code (value 3) and rate (value 4) within the
        /// period.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroC191(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var list = new List<ArrayList>();
            var SQL = new StringBuilder();
            // The three code lists choose which column the rate is compared against. "010" and
            // "070" appear in both of the first two lists. Because tdCreditado is tested first,
            // those codes always compare porcentagem_do_icms and never perc_red_icms.
            var tdCreditado = new ArrayList { "000", "010", "020", "051", "070" };
            var tdCreditadoComRedBc = new ArrayList { "010", "030", "070", "090", "201", "202", "203", "900" };
            var tdStCredito = new ArrayList { "060", "500" };
            // Only one branch below runs, so at most one of the three accumulated values can
            // become non-zero.
            var CST = dadoPai.Valor.ObtenhaValor(2);
            double valorDebitCredito = 0, valorComRedBc = 0, valorStCredito = 0;
            
            // Completa o CST com um zero à esquerda quando possui só dois dígitos
            if (CST.Length ==  2) { CST = "0" + CST; }

            // The WHERE clause is left ending in "AND ". Each branch below completes it by
            // appending the rate condition before the query runs. A CST outside all three lists
            // never runs the query.
            SQL.Append("SELECT SUM(icms_valor_fcp) AS valor_fcp ");
            SQL.Append("FROM movimento_nota_fiscal_saida ");
            SQL.Append("WHERE data_de_emissao BETWEEN '" + _dataInicial + "' AND '" + _dataFinal + "' AND ");
            SQL.Append("empresa = " + _empresa + " AND ");
            SQL.Append("codigo_situacao_tributaria = '" + CST + "' AND ");
            SQL.Append("codificacao_fiscal = '" + dadoPai.Valor.ObtenhaValor(3) + "' AND ");

            if (tdCreditado.Contains(CST))
            {
                // The parent's rate may use a comma as the decimal separator, so it is rewritten
                // for SQL. For example, "18,00" becomes "18.00".
                ICursor cursorDebitCredito = ObtenhaComando(SQL.Append("porcentagem_do_icms = " + dadoPai.Valor.ObtenhaValor(4).Replace(',', '.')).ToString()).ObtenhaCursor();
                if (cursorDebitCredito.Proximo()) { valorDebitCredito = cursorDebitCredito.ObtenhaDouble("valor_fcp"); }
                cursorDebitCredito.Dispose();
            }
            else if (tdCreditadoComRedBc.Contains(CST))
            {
                ICursor cursorRedBc = ObtenhaComando(SQL.Append("perc_red_icms = " + dadoPai.Valor.ObtenhaValor(4).Replace(',', '.')).ToString()).ObtenhaCursor();
                if (cursorRedBc.Proximo()) { valorComRedBc = cursorRedBc.ObtenhaDouble("valor_fcp"); }
                cursorRedBc.Dispose();
            }
            else if (tdStCredito.Contains(CST))
            {
                ICursor cursorStCredito = ObtenhaComando(SQL.Append("porcentagem_do_icms = " + dadoPai.Valor.ObtenhaValor(4).Replace(',', '.')).ToString()).ObtenhaCursor();
                if (cursorStCredito.Proximo()) { valorStCredito = cursorStCredito.ObtenhaDouble("valor_fcp"); }
                cursorStCredito.Dispose();
            }

            // If the CST matched no list, or the sum was zero or null, all three values stay 0 and
            // an empty list is returned, so no C191 is written.
            if ((valorDebitCredito > 0) || (valorComRedBc > 0) || (valorStCredito > 0))
            {
                list.Add(new ArrayList
                    { 
                        "C191", valorDebitCredito, valorComRedBc, valorStCredito
                    });
            }
            return list;
        }


        /// <summary>
        /// Parses the text as a decimal, formats it with the "N" format rounded to decimais places,
        /// and parses the result back to double. If the text fails to parse, res stays 0, so the
        /// result is 0.
        /// </summary>
        private double ConverteNumeroFormatoSPED(string valor, int decimais)
        {
            decimal res;
            decimal.TryParse(valor, out res);
            // The "N" format inserts group separators. Under a culture that uses '.' for decimals,
            // "1234.567" with 2 decimals becomes "1,234.57", and double.Parse reads that back as
            // 1234.57.
            valor = res.ToString("N" + decimais.ToString());
            return double.Parse(valor);
        }



        /// <summary>
        /// Produces one C195 row for each row returned by the lancamento-fiscal observation query,
        /// which is keyed by the parent's value 31.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroC195(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["obsLancamentoFiscal"], _empresa, _dataInicial, _dataFinal, dadoPai.Valor.ObtenhaValor(31));
            ICursor rdr = ObtenhaComando(strSQL).ObtenhaCursor();
            // The 0460 rows are fetched once per call. Every C195 row copies the second element of
            // the first 0460 row, so all rows from one call carry the same code.
            IList<ArrayList> SQL0460 = ObtenhaRegistro0460(documento, bloco, registro, dadoPai);
            var list = new List<ArrayList>();
            while (rdr.Proximo())
            {
                list.Add(new ArrayList
                            {
                                "C195", SQL0460[0][1], "Outros Debitos"
                            });
            }

            rdr.Dispose();
            return list;
        }

        /// <summary>
        /// Builds C197 adjustment rows from the DIFAL product query, keyed by value 31 of the
        /// grandparent (dadoPai.Ancestral) rather than of the direct parent.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroC197(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["produtoscomdifal"], _empresa, _dataInicial, _dataFinal, dadoPai.Ancestral.Valor.ObtenhaValor(31));
            ICursor rdr = ObtenhaComando(strSQL).ObtenhaCursor();
            var list = new List<ArrayList>();

            while (rdr.Proximo())
            {
                // Rows are kept only when the uf column equals "GO" and the DIFAL amount is
                // positive. Any other row is read and skipped.
                if (rdr.ObtenhaValor("uf").Equals("GO"))
                {
                    if (rdr.ObtenhaDouble("difal") > 0)
                    {
                        list.Add(new ArrayList
                                    {
                                        "C197", rdr.ObtenhaValor("codigofiscal"), "" , rdr.ObtenhaValor("codigo_do_produto"), "", "",
                                        rdr.ObtenhaDouble("difal"),""
                                    });

                        // total_c197 is a field that keeps accumulating across every C197 call.
                        // Whatever later reads it sees the sum over all parents processed so far.
                        total_c197 += rdr.ObtenhaDouble("difal");
                    }
                }
            }
            rdr.Dispose();
            return list;
        }
        /// <summary>
        /// Lists the daily consumer-invoice summaries for the whole period. It uses no parent key,
        /// so each call returns the same set.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroC300(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["resumodiarionfconsumidor"], _empresa, _dataInicial, _dataFinal);
            ICursor rdr = ObtenhaComando(strSQL).ObtenhaCursor();
            var list = new List<ArrayList>();

            while (rdr.Proximo())
            {
                list.Add(new ArrayList
                            {
                                "C300", rdr.ObtenhaValor("modelo"), rdr.ObtenhaValor("serie"),
                                "", rdr.ObtenhaValor("NumDocInicial"), rdr.ObtenhaValor("NumDocFinal"),
                                rdr.ObtenhaValor("DataEmissao"), rdr.ObtenhaValor("ValorTotal"),
                                rdr.ObtenhaValor("ValorTotalPIS"), rdr.ObtenhaValor("ValorTotalCOFINS"),
                                rdr.ObtenhaValor("ContaContabil"), ""
                            });
            }
            rdr.Dispose();
            return list;
        }

        /// <summary>
        /// Lists canceled documents for the date in the parent's value 7. The date is parsed and
        /// reformatted as yyyy-MM-dd to fill the query.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroC310(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["cancelamentonfconsumidor"], _empresa, DateTime.Parse(dadoPai.Valor.ObtenhaValor(7)).ToString("yyyy-MM-dd"));
            ICursor rdr = ObtenhaComando(strSQL).ObtenhaCursor();
            var list = new List<ArrayList>();

            while (rdr.Proximo())
            {
                list.Add(new ArrayList
                            {
                                "C310", rdr.ObtenhaValor("NumDocCancelado")
                            });
            }
            rdr.Dispose();
            return list;
        }

        /// <summary>
        /// Builds the C320 analytic rows for the parent's date (value 7), grouped as the
        /// reganaliticodiarionfconsumidor query returns them.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroC320(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["reganaliticodiarionfconsumidor"],
                                    _empresa,DateTime.Parse(dadoPai.Valor.ObtenhaValor(7)).ToString("yyyy-MM-dd"));

            ICursor rdr = ObtenhaComando(strSQL).ObtenhaCursor();
            var list = new List<ArrayList>();
            while (rdr.Proximo())
            {
                list.Add(new ArrayList
                            {
                                "C320", rdr.ObtenhaValor("CST"), rdr.ObtenhaValor("CFOP"), rdr.ObtenhaValor("AliqICMS"), rdr.ObtenhaValor("ValorOperacao"), rdr.ObtenhaValor("VlrBcICMS"),
                                rdr.ObtenhaValor("VlrICMS"), rdr.ObtenhaValor("VlrRedBC"), ""
                            });
            }
            rdr.Dispose();
            return list;
        }

        /// <summary>
        /// C321 reads its date from the grandparent's value 7, one level above the C320 parent. It
        /// therefore lists the items of the whole daily summary that the parent belongs to.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroC321(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["itensresumonfconsumidor"], _empresa,
                                       DateTime.Parse(dadoPai.Ancestral.Valor.ObtenhaValor(7)).ToString("yyyy-MM-dd"));
            ICursor rdr = ObtenhaComando(strSQL).ObtenhaCursor();
            var list = new List<ArrayList>();
            while (rdr.Proximo())
            {
                list.Add(new ArrayList
                            {
                                "C321", rdr.ObtenhaValor("CodigoItem"), rdr.ObtenhaValor("QtdeAcumulada"), rdr.ObtenhaValor("unidade"), 
                                rdr.ObtenhaValor("ValorTotal"), rdr.ObtenhaValor("VlrDesconto"), rdr.ObtenhaValor("VlrBcICMS"), 
                                rdr.ObtenhaValor("VlrICMS"), rdr.ObtenhaValor("VlrPIS"), rdr.ObtenhaValor("VlrCofins")
                            });
            }
            rdr.Dispose();
            return list;
        }

        /// <summary>
        /// Lists consumer invoices for the whole period. The trailing sequencia column is the key
        /// that C370 and C390 later receive as their parent's value 13.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroC350(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["notafiscalconsumidor"],
                                   _empresa, _dataInicial, _dataFinal);
            ICursor rdr = ObtenhaComando(strSQL).ObtenhaCursor();
            var list = new List<ArrayList>();
            while (rdr.Proximo())
            {
                list.Add(new ArrayList
                             {
                                  "C350", rdr.ObtenhaValor("Serie"),
                                  "", rdr.ObtenhaValor("NumeroDoc"), rdr.ObtenhaValor("DataEmissao"), rdr.ObtenhaValor("CNPJouCPF"), rdr.ObtenhaValor("VlrMercadoria"),
                                  rdr.ObtenhaValor("VlrDocumento"), rdr.ObtenhaValor("VlrDesconto"), rdr.ObtenhaValor("ValorPIS"), rdr.ObtenhaValor("ValorCOFINS"),
                                  "", rdr.ObtenhaValor("sequencia")
                             });
            }
            rdr.Dispose();
            return list;
        }

        /// <summary>
        /// Lists the items of one consumer invoice, selected by the parent's value 13.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroC370(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["itensnotafiscalconsumidor"], _empresa,
                                   dadoPai.Valor.ObtenhaValor(13));

            ICursor rdr = ObtenhaComando(strSQL).ObtenhaCursor();
            var list = new List<ArrayList>();
            while (rdr.Proximo())
            {
                // The item number comes from the shared UtilitarioOrdemNumeracao instance on every
                // row, so the numbering depends on that counter's state across calls and not only
                // on this invoice.
                list.Add(new ArrayList
                             {
                                  "C370", UtilitarioOrdemNumeracao.Instancia.ObtenhaProximo(), rdr.ObtenhaValor("CodigoItem"), rdr.ObtenhaValor("quantidade"),
                                  rdr.ObtenhaValor("unidade"), rdr.ObtenhaValor("ValorItem"), rdr.ObtenhaValor("VlrDesconto")
                             });
            }
            rdr.Dispose();
            return list;
        }

        /// <summary>
        /// Builds the C390 analytic rows for the invoice in the parent's value 13. Each row's ICMS
        /// is also added to the block E debit or credit total.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroC390(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["registroanaliticovendaconsumidor"],
                                   _empresa, dadoPai.Valor.ObtenhaValor(13));
            ICursor rdr = ObtenhaComando(strSQL).ObtenhaCursor();
            var list = new List<ArrayList>();

            while (rdr.Proximo())
            {
                list.Add(new ArrayList
                             {
                                  "C390", rdr.ObtenhaValor("CST"), rdr.ObtenhaValor("CFOP"), rdr.ObtenhaValor("AliqIcms"), rdr.ObtenhaValor("ValorOpe"),
                                  rdr.ObtenhaValor("ValorBCIcms"), rdr.ObtenhaValor("ValorIcms"), rdr.ObtenhaValor("ValorRedBC"),
                                  ""
                             });

                // The first character of the CFOP selects the total. "5102" starts with '5' and
                // counts as a debit, and a CFOP starting with '1', '2' or '3' counts as a credit.
                // Any other leading digit, such as '7', adds to neither total.
                if ("56".Contains(rdr.ObtenhaValor("CFOP").ToString()[0]))
                    AcumuleTotalizador(TotalizadoresBlocoE.VlrTotalDebitos, rdr.ObtenhaDouble("ValorIcms"));

                if ("123".Contains(rdr.ObtenhaValor("CFOP").ToString()[0]))
                    AcumuleTotalizador(TotalizadoresBlocoE.VlrTotalCreditos, rdr.ObtenhaDouble("ValorIcms"));
            }

            rdr.Dispose();
            return list;
        }

        /// <summary>
        /// Returns the PIS/COFINS totals for an ECF reduction. The date comes from the parent's
        /// value 2 and the equipment key from the grandparent's value 6.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroC410(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // _strVersao "2" selects the base query. Every other value, including empty, selects
            // the v11 variant. The same choice is repeated in C420, C425 and C460.
            if (_strVersao == "2")
            {
                strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["totalizadorpiscofins"],
                                       _empresa, DateTime.Parse(dadoPai.Valor.ObtenhaValor(2)).ToString("yyyy-MM-dd"),
                                       dadoPai.Ancestral.Valor.ObtenhaValor(6));
            }
            else
            {
                strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["totalizadorpiscofinsv11"],
                                       _empresa, DateTime.Parse(dadoPai.Valor.ObtenhaValor(2)).ToString("yyyy-MM-dd"),
                                       dadoPai.Ancestral.Valor.ObtenhaValor(6));
            }

            ICursor rdr = ObtenhaComando(strSQL).ObtenhaCursor();

            var list = new List<ArrayList>();
            while (rdr.Proximo())
            {
                list.Add(new ArrayList
                             {
                                 "C410", rdr.ObtenhaValor("TotalPIS"), rdr.ObtenhaValor("TotalCOFINS")
                             });
            }
            rdr.Dispose();
            return list;
        }

        /// <summary>
        /// Lists the partial totalizers for the same reduction date and equipment keys that C410
        /// uses.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroC420(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            if (_strVersao == "2")
            {
                strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["totalizadoresparciasecf"], _empresa,
                                       DateTime.Parse(dadoPai.Valor.ObtenhaValor(2)).ToString("yyyy-MM-dd"), dadoPai.Ancestral.Valor.ObtenhaValor(6));
            }
            else
            {
                strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["totalizadoresparciasecfv11"], _empresa,
                                      DateTime.Parse(dadoPai.Valor.ObtenhaValor(2)).ToString("yyyy-MM-dd"), dadoPai.Ancestral.Valor.ObtenhaValor(6));
            }

            ICursor rdr = ObtenhaComando(strSQL).ObtenhaCursor();
            var list = new List<ArrayList>();

            while (rdr.Proximo())
            {
                list.Add(new ArrayList
                             {
                                 "C420", rdr.ObtenhaValor("CodTotalParcial"), rdr.ObtenhaValor("VlrAcumulado"), rdr.ObtenhaValor("NroTotalizador"), rdr.ObtenhaValor("DescTotalizador")
                             });
            }
            rdr.Dispose();
            return list;
        }

        /// <summary>
        /// C425 sits one level deeper than C420. It takes the date from the grandparent's value 2
        /// and the equipment key from the great-grandparent's value 6.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroC425(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            if (_strVersao == "2")
            {
                strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["resumoitensecf"], _empresa,
                            DateTime.Parse(dadoPai.Ancestral.Valor.ObtenhaValor(2)).ToString("yyyy-MM-dd"), dadoPai.Ancestral.Ancestral.Valor.ObtenhaValor(6));
            }
            else
            {
                strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["resumoitensecfv11"], _empresa,
                            DateTime.Parse(dadoPai.Ancestral.Valor.ObtenhaValor(2)).ToString("yyyy-MM-dd"), dadoPai.Ancestral.Ancestral.Valor.ObtenhaValor(6));
            }

            ICursor rdr = ObtenhaComando(strSQL).ObtenhaCursor();
            var list = new List<ArrayList>();
            while (rdr.Proximo())
            {
                list.Add(new ArrayList
                             {
                                    "C425", rdr.ObtenhaValor("CodItem"), rdr.ObtenhaValor("Qtde"), rdr.ObtenhaValor("unidade"), rdr.ObtenhaValor("VlrItem"), rdr.ObtenhaValor("VlrPIS"), rdr.ObtenhaValor("VlrCOFINS")
                             });
            }
            rdr.Dispose();
            return list;
        }

        /// <summary>Obtem os dados necessário para o registro C460</summary>
        /// <param name="query">O sql que será executável</param>
        /// <returns>A lista de itens para o registro C460</returns>
        private IList<ArrayList> ObtenhaDadosRegistroC460(string query)
        {
            ICursor rdr = ObtenhaComando(query).ObtenhaCursor();
            IList<ArrayList> list = new List<ArrayList>();
            while (rdr.Proximo())
            {
                switch (rdr.ObtenhaValor("CodSituacao").ToString())
                {
                    case "02":
                        list.Add(Excecao1RegistroC460(rdr));
                        break;
                    default:
                        list.Add(DadosRegistroC460(rdr));
                        break;
                }
            }
            rdr.Dispose();

            return list;
        }

        /// <summary>Obtem os dados da exceção 1 do registro C460</summary>
        /// <param name="rdr">Os dados do registro C460</param>
        /// <returns>Retonar a exceção 1 de C460</returns>
        private ArrayList Excecao1RegistroC460(ICursor rdr)
        {
            return new ArrayList
                       {
                           "C460", rdr.ObtenhaValor("CodModelo"), rdr.ObtenhaValor("CodSituacao"), rdr.ObtenhaValor("NumCOO"),
                           "", "", "", "", "", "", rdr.ObtenhaValor("sequencia")
                       };
        }

        /// <summary> Obtém o CPF ou CNPJ a extra o que é zero à esquerda na base </summary>
        /// <param name="str">CPF ou CNPJ do adquirinte da nota</param>
        /// <returns>CPF ou CNPJ sem zero a esquerda</returns>
        private string ObtenhaCPFouCNPJ(string str)
        {
            return (str.Length > 11) ? new SPED.PrototipoCriador.Uteis.Valorados.SpedCNPJ(str).ToString() : new SPED.PrototipoCriador.Uteis.Valorados.SpedCPF(str).ToString();
        }

        /// <summary> Obtém os dados do registro C460 </summary>
        /// <param name="rdr">Os dados do registro C460</param>
        /// <returns>Dados do registro C460</returns>
        private ArrayList DadosRegistroC460(ICursor rdr)
        {
            return new ArrayList
                        {
                            "C460",  rdr.ObtenhaValor("CodModelo"), rdr.ObtenhaValor("CodSituacao"), rdr.ObtenhaValor("NumCOO"), rdr.ObtenhaValor("DataEmissao"),
                            rdr.ObtenhaValor("VlrDocumento"), rdr.ObtenhaValor("VlrPIS"), rdr.ObtenhaValor("VlrCOFINS"), ObtenhaCPFouCNPJ(rdr.ObtenhaValor("CPFouCNPJ").ToString()),
                            rdr.ObtenhaValor("NomeAdquirinte"), rdr.ObtenhaValor("sequencia")
                        };

        }

        /// <summary> Obtem os dados necessário para o registro C460 </summary>
        /// <param name="documento">Dados do documento</param>
        /// <param name="bloco">Dados do bloco</param>
        /// <param name="registro">Dados do registro</param>
        /// <param name="dadoPai">Dados da propriedade pai do documento</param>
        /// <returns>O dados do registro C460</returns>
        public IList<ArrayList> ObtenhaRegistroC460(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            if (_strVersao == "2")
            {
                strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["docemitidoecf"], _empresa,
                        DateTime.Parse(dadoPai.Valor.ObtenhaValor(2)).ToString("yyyy-MM-dd"), dadoPai.Ancestral.Valor.ObtenhaValor(6));
            }
            else
            {
                strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["docemitidoecfv11"], _empresa,
                       DateTime.Parse(dadoPai.Valor.ObtenhaValor(2)).ToString("yyyy-MM-dd"), dadoPai.Ancestral.Valor.ObtenhaValor(6));
            }

            Console.WriteLine("Passando por [C460] ->> " + strSQL);
            return ObtenhaDadosRegistroC460(strSQL);
        }

        /// <summary>Obtém os dados para o registro C470</summary>
        /// <param name="documento">Dados do documento</param>
        /// <param name="bloco">Dados do bloco</param>
        /// <param name="registro">Dados do registro</param>
        /// <param name="dadoPai">Dados da propriedade pai do documento</param>
        /// <returns>Lista dos dados do registro C470 para o documento.</returns>
        public IList<ArrayList> ObtenhaRegistroC470(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var rowC470 = new ArrayList();

            // _lngC470 equal to 0 means the cache has not been loaded since the last C490 call.
            // The first C470 call after that runs the query, and later calls only read from the
            // dictionary.
            if (_lngC470 == 0)
            {
                if (_strVersao == "2")
                {
                    _strSql0200 = string.Format
                        (
                            QueriesObtencaoDadosSPEDFiscal.Queries["itensdoecftodospordatacaixa"],
                            _empresa, dadoPai.Valor.ObtenhaValor(11), _dataInicial, _dataFinal,
                            _intCaixaEmpresa
                        );
                }
                else
                {
                    _strSql0200 = string.Format
                        (
                            QueriesObtencaoDadosSPEDFiscal.Queries["itensdoecftodospordatacaixav11"],
                            _empresa, dadoPai.Valor.ObtenhaValor(11), _dataInicial, _dataFinal,
                            _intCaixaEmpresa
                        );
                }

                Console.WriteLine("Passando por [C470] ->>" + _strSql0200);
                ICursor rdr = ObtenhaComando(_strSql0200).ObtenhaCursor();

                while (rdr.Proximo())
                {
                    // Rows are grouped by their Sequencia column. The first row of a sequence
                    // creates a new list, and the following rows are appended to it.
                    var sequencia = rdr.ObtenhaLongo("Sequencia");
                    rowC470 =
                        new ArrayList
                            {
                                   "C470", rdr.ObtenhaValor("CodItem"),  rdr.ObtenhaValor("QtdeItem"), rdr.ObtenhaValor("QtdeCancelada"), rdr.ObtenhaValor("unidade"),
                                   rdr.ObtenhaValor("VlrItem"), rdr.ObtenhaValor("CstICMS"), rdr.ObtenhaValor("CFOP"),
                                   rdr.ObtenhaValor("AliqICMS"), rdr.ObtenhaValor("VlrPIS"), rdr.ObtenhaValor("VlrCOFINS"), rdr.ObtenhaValor("Sequencia")
                            };

                    if (_dicionarioCaixaEcf.ContainsKey(sequencia))
                        _dicionarioCaixaEcf[sequencia].Add(rowC470);
                    else
                    {
                        IList<ArrayList> rowC409 = new List<ArrayList>();
                        rowC409.Add(rowC470);
                        // The new List copies rowC409, so the dictionary owns a separate list
                        // holding the first row.
                        _dicionarioCaixaEcf.Add(sequencia, new List<ArrayList>(rowC409));
                    }
                }

                rdr.Dispose();

                // After loading, the flag is always non-zero, so the block is skipped until C490
                // resets it. Because rowC470 is the last row built, 12 elements gives 12, and a
                // query with no rows leaves it empty, which gives 1.
                _lngC470 = rowC470.Count == 0 ? 1 : rowC470.Count;
            }

            IList<ArrayList> list = new List<ArrayList>();

            if (_lngC470 != 0)
            {
                // The parent's value 11 must parse as a long. A document with no cached items gets
                // an empty list. A document with items gets the dictionary's own list instance,
                // not a copy.
                var identificadorDeC470 = long.Parse(dadoPai.Valor.ObtenhaValor(11));
                if (_dicionarioCaixaEcf.ContainsKey(identificadorDeC470)) list = _dicionarioCaixaEcf[identificadorDeC470];
            }

            return list;
        }

        /// <summary>Obtém os dados para o registro C490</summary>
        /// <param name="documento">Dados do documento</param>
        /// <param name="bloco">Dados do bloco</param>
        /// <param name="registro">Dados do registro</param>
        /// <param name="dadoPai">Dados da propriedade pai do documento</param>
        /// <returns>Lista dos dados do registro C490 para o documento.</returns>
        public IList<ArrayList> ObtenhaRegistroC490(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Clearing the flag makes the next C470 call run the item query again and add its rows
            // into _dicionarioCaixaEcf.
            _lngC470 = 0; //Precisa reinicializar esta variável para carregar o registro C470 corretamente
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["reganaliticoecf"], _empresa,
                                   DateTime.Parse(dadoPai.Valor.ObtenhaValor(2)).ToString("yyyy-MM-dd"), dadoPai.Ancestral.Valor.ObtenhaValor(6));
            ICursor rdr = ObtenhaComando(strSQL).ObtenhaCursor();
            IList<ArrayList> list = new List<ArrayList>();
            while (rdr.Proximo())
            {
                // Only the last two characters of the CST are compared. For example, "060" becomes
                // "60", and "1000" becomes "00".
                string CST = rdr.ObtenhaString("CstICMS").Substring(rdr.ObtenhaString("CstICMS").Length - 2, 2);
                ArrayList cstIsenta = new ArrayList { "30", "40", "41", "50", "60" };
                // For the codes in cstIsenta, the rate, ICMS base and ICMS value are written as 0
                // whatever the query returned. The operation value is always kept.
                list.Add(new ArrayList
                             {
                                    "C490", rdr.ObtenhaValor("CstICMS"), rdr.ObtenhaValor("CFOP"),  cstIsenta.Contains(CST) ? 0 : rdr.ObtenhaValor("AliqICMS"),
                                    rdr.ObtenhaValor("VlrOperacao"), cstIsenta.Contains(CST) ? 0 : rdr.ObtenhaValor("VlrBcICMS"),  cstIsenta.Contains(CST) ? 0 : rdr.ObtenhaValor("VlrICMS"),
                                    ""
                                }
                );

                // Rows with those codes add nothing to the totals. Otherwise a CFOP starting with
                // '5', '6' or '7' adds to debits, and one starting with '1', '2' or '3' adds to
                // credits. Unlike C390, here '7' also counts as a debit.
                if (!cstIsenta.Contains(CST))
                {
                    if ("567".Contains(rdr.ObtenhaValor("CFOP").ToString()[0]))
                        AcumuleTotalizador(TotalizadoresBlocoE.VlrTotalDebitos, rdr.ObtenhaDouble("VlrIcms"));

                    if ("123".Contains(rdr.ObtenhaValor("CFOP").ToString()[0]))
                        AcumuleTotalizador(TotalizadoresBlocoE.VlrTotalCreditos, rdr.ObtenhaDouble("VlrIcms"));
                }
            }
            rdr.Dispose();

            return list;
        }
    }
}
