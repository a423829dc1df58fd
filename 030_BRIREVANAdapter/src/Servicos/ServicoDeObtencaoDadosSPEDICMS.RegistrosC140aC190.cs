/*
 * Builds the SPED ICMS child records C140 through C190 of a parent document, each as an ArrayList
 * whose first entry is the record code. The queried records pick a database view from the parent's
 * field 30 and filter it by the company and the parent's field 31. C141 and C170 number their rows
 * with the shared UtilitarioOrdemNumeracao counter and reset it before each parent. C190 is the
 * stateful part: one query loads every analytic row of a kind into a per-kind dictionary keyed by
 * document sequence, and _lngC190 tells later calls whether to reload. It then returns the
 * parent's cached list and adds its ICMS and IPI values into the block E totalizers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SPED.PrototipoCriador.Interfaces.Fachada;
using SPED.PrototipoCriador.Uteis;
using SPED.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Persistencia.Interfaces;
using BRIREVAN.InterfacesNegocio;
using BRIREVAN.Adapter.Utilitario;

namespace BRIREVAN.Adapter.Servicos
{
    public partial class ServicoDeObtencaoDadosSPEDICMS : ServicoDeObtencaoDadosSPED, IServicoDeObtencaoDadosSPEDICMS
    {
        /// <summary>
        /// Returns C140 rows only when the parent C100's COD_MOD is "01"; for any other model it
        /// returns an empty list without running a query. Each cursor row becomes one record, so a
        /// parent can yield several C140 entries or none.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroC140(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> registros = new List<ArrayList>();

            if (dadoPai.Valor.ObtenhaValor((int)EAtributosRegistroC100.C100_COD_MOD) == "01")
            {
                // Only "E" in field 30 selects the entry-side view; every other value, including
                // "S" and "DV", reads the exit-side view.
                string view = dadoPai.Valor.ObtenhaValor(30).Equals("E") ? "faturanfentrada" : "faturanfsaida";
                // The template takes the company as placeholder {0} and the parent's field 31 as
                // {1}; strSQL is a class-level field that every query method here overwrites
                // before use.
                strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries[view], _empresa, dadoPai.Valor.ObtenhaValor(31));

                ICursor cursor = ObtenhaComando(strSQL).ObtenhaCursor(500);

                while (cursor.Proximo())
                {
                    // QntParcelas is padded only when its text has exactly one character: 3
                    // becomes "03", while 12 is kept as the raw cursor value rather than as a
                    // string.
                    registros.Add(new ArrayList()
                    {
                        "C140"
                        , cursor.ObtenhaValor("status")
                        , cursor.ObtenhaValor("tipoTitulo")
                        , cursor.ObtenhaValor("NomeDocumento")
                        , cursor.ObtenhaValor("NumeroDocumento")
                        , cursor.ObtenhaValor("QntParcelas").ToString().Length == 1 ? "0" + cursor.ObtenhaValor("QntParcelas") : cursor.ObtenhaValor("QntParcelas")
                        , cursor.ObtenhaValor("ValorTotal")
                    });
                }
                // The cursor is opened and disposed inside the model "01" branch, so the other
                // path has nothing to release.
                cursor.Dispose();
            }
            return registros;
        }

        /// <summary>
        /// Fields 30 and 31 come from dadoPai.Ancestral, one level above the parent, not from the
        /// parent itself, and unlike C140 there is no COD_MOD check before querying.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroC141(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> registros = new List<ArrayList>();

            string view = dadoPai.Ancestral.Valor.ObtenhaValor(30).Equals("E") ? "vencimentofaturaentrada" : "vencimentofaturasaida";
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries[view], _empresa, dadoPai.Ancestral.Valor.ObtenhaValor(31));

            // The counter is a singleton that C170 also uses, so it must be reset before each
            // parent's rows; without the reset NUM_PARC would continue from the previous
            // document's count.
            UtilitarioOrdemNumeracao.Instancia.ReiniciarContagem();

            ICursor cursor = ObtenhaComando(strSQL).ObtenhaCursor(500);

            while (cursor.Proximo())
            {
                // Each row becomes one C141 whose NUM_PARC is the next counter value, so parcels
                // are numbered in the order the view returns them.
                registros.Add(new ArrayList()
                {
                    "C141"
                    ,UtilitarioOrdemNumeracao.Instancia.ObtenhaProximo()//NUM_PARC
                    , cursor.ObtenhaValor("DataVenc")//DT_VENC
                    , cursor.ObtenhaValor("Valor")//VL_PARC
                });
            }

            cursor.Dispose();
            // An empty list comes back when the view has no rows for this document.
            return registros;
        }

        public IList<ArrayList> ObtenhaRegistroC160(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> registros = new List<ArrayList>();

            if (dadoPai.Valor.ObtenhaValor(30).Equals("S"))
            {
            }
            return registros;
        }

        /// <summary>
        /// Returns one record, not a list: REG followed by twelve empty strings, one for each field
        /// named in the trailing comments, and none of the parameters is read.
        /// </summary>
        public ArrayList ObtenhaRegistroC165(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList()
            {
                "C165" //REG
                , "" //COD_PART
                , "" //COD_MOD
                , "" //UF_ORIGEM
                , "" //PLACA_VEIC
                , "" //COD_ANTT
                , "" //COD_MUN_ORIG
                , "" //COD_MUN_DEST
                , "" //PESO_BRUTO
                , "" //PESO_LIQUIDO
                , "" //NUM_ROTA
                , "" //COD_ROTA
                , "" //VL_FRT_LIQUIDO
            };
        }

        /// <summary>
        /// Builds one C170 per item row of the parent document; the view depends on the document
        /// kind, items are numbered per document, and certain entry rows get zeroed ICMS values and
        /// a rewritten CST.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroC170(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // The class-level itemDictodos string is emptied on every call, including calls that
            // return early below.
            itemDictodos = "";
            string view;
            // Field 30 selects one of four item views; any value other than "S", "DV" or "E", null
            // included, falls to the cancelled-items view.
            switch (dadoPai.Valor.ObtenhaValor(30))
            {
                case "S":
                    view = "itensdocumentosaida";
                    break;
                case "DV":
                    view = "itensdocumentodevolucao";
                    break;
                case "E":
                    view = "itensdocumentoentrada";
                    break;
                default:
                    view = "itensdocumentocancelada";
                    break;
            }

            // NUM_ITEM restarts per document because of this reset, which runs even for documents
            // that return no rows.
            UtilitarioOrdemNumeracao.Instancia.ReiniciarContagem();

            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries[view], _empresa, dadoPai.Valor.ObtenhaValor(31));

            ICursor cursor = ObtenhaComando(strSQL).ObtenhaCursor(500);
            List<ArrayList> registros = new List<ArrayList>();

            // Exit documents of model "65" produce no C170 rows. The query has already run and the
            // cursor is open at this point, so it is disposed here before the empty list is
            // returned.
            if (dadoPai.Valor.ObtenhaValor(30) == "S" && dadoPai.Valor.ObtenhaValor((int)EAtributosRegistroC100.C100_COD_MOD) == "65")
            {
                cursor.Dispose();
                return registros;
            }

            while (cursor.Proximo())
            {
                // CFOPs "1401" and "2401" are exempt from the special entry rule below; the list
                // is rebuilt for each row.
                ArrayList cfopTermptoentregapropria = new ArrayList() { "1401", "2401" };
                // The flag is true only when all three hold: the document kind is "E", the CFOP is
                // neither exempt value, and codigo_da_aliquota is "2". An entry row with CFOP
                // "1102" and code "2" sets it; the same row with CFOP "1401" does not, and exit
                // rows never do.
                var reterpisscofins_iss_eext = dadoPai.Valor.ObtenhaValor(30) == "E" && !cfopTermptoentregapropria.Contains(cursor.ObtenhaValor("CFOP")) && cursor.ObtenhaString("codigo_da_aliquota") == "2";

                // These "0" defaults stay in the output whenever the flag is true, so such rows
                // report zero ICMS base, rate and value as well as zero ST amounts.
                string baseCalcIcms = "0";
                string vlrIcms = "0";
                string aliqIcms = "0";
                string baseCalcSubst = "0";
                string vlrIcmsSubst = "0";
                string aliqSubst = "0";

                string cst = cursor.ObtenhaString("CST");
                string cfop = cursor.ObtenhaString("CFOP");

                if (reterpisscofins_iss_eext == false)
                {
                    baseCalcIcms = cursor.ObtenhaString("BaseCalcICMS");
                    vlrIcms = cursor.ObtenhaString("VlrICMS");
                    aliqIcms = cursor.ObtenhaString("AliqICMS");
                    baseCalcSubst = cursor.ObtenhaString("BaseCalcSubst");
                    vlrIcmsSubst = cursor.ObtenhaString("VlrICMSSubst");
                    aliqSubst = cursor.ObtenhaString("AliqSubst");
                }
                else
                {
                    // The CST keeps its first character and its last two become "60": "090"
                    // becomes "060" and "100" becomes "160". The CST must be non-empty, because
                    // Substring(0, 1) throws on an empty string.
                    cst = cst.Substring(0, 1) + "60";
                }

                // The three ST fields are forced to "0" for every entry document, even when the
                // flag is false and the ST variables hold cursor values. VL_ABAT_NT is always "0".
                registros.Add(new ArrayList()
                {
                    "C170" //REG
                    ,UtilitarioOrdemNumeracao.Instancia.ObtenhaProximo() //NUM_ITEM
                    , cursor.ObtenhaValor("Codigo") //COD_ITEM
                    , cursor.ObtenhaValor("Descricao") //DESCR_COMPL
                    , cursor.ObtenhaValor("quantidade") //QTD
                    , cursor.ObtenhaValor("unidade") //UNIDADE
                    , cursor.ObtenhaValor("VlrProdServico") //VL_ITEM
                    , cursor.ObtenhaValor("VlrDesconto") //VL_DESC
                    , cursor.ObtenhaValor("MovFisico") //IND_MOV
                    , cst //CST_ICMS
                    , cfop //CFOP
                    , cursor.ObtenhaValor("CodigoNatureza") //COD_NAT
                    , baseCalcIcms //VL_BC_ICMS
                    , aliqIcms //ALIQ_ICMS
                    , vlrIcms //VL_ICMS
                    , dadoPai.Valor.ObtenhaValor(30) == "E" ? "0" : baseCalcSubst //VL_BC_ICMS_ST
                    , dadoPai.Valor.ObtenhaValor(30) == "E" ? "0" : aliqSubst //ALIQ_ST
                    , dadoPai.Valor.ObtenhaValor(30) == "E" ? "0" : vlrIcmsSubst //VL_ICMS_ST
                    , cursor.ObtenhaValor("IndApuradorIPI") //IND_APUR
                    , cursor.ObtenhaValor("CSTipi") //CST_IPI
                    , cursor.ObtenhaValor("CodEnquadramentoIPI") //COD_ENQ
                    , cursor.ObtenhaValor("BaseCalcIPI") //VL_BC_IPI
                    , cursor.ObtenhaValor("AliqIPI") //ALIQ_IPI
                    , cursor.ObtenhaValor("VlrIPI") //VL_IPI
                    , cursor.ObtenhaValor("CSTPis") //CST_PIS
                    , cursor.ObtenhaValor("BaseCalcPIS") //VL_BC_PIS
                    , cursor.ObtenhaValor("AliqPIS") //ALIQ_PIS (%)
                    , cursor.ObtenhaValor("QtdeBaseCalcPIS") //QUANT_BC_PIS
                    , cursor.ObtenhaValor("AliqPISReais") //ALIQ_PIS (R$)
                    , cursor.ObtenhaValor("VlrPIS") //VL_PIS
                    , cursor.ObtenhaValor("CSTCofins") //CST_COFINS
                    , cursor.ObtenhaValor("BaseCalcCOFINS") //VL_BC_COFINS
                    , cursor.ObtenhaValor("AliqCofinsPerct") //ALIQ_COFINS (%)
                    , cursor.ObtenhaValor("QtdeBaseCofins") //QUANT_BC_COFINS
                    , cursor.ObtenhaValor("AliqCofinsReais") //ALIQ_COFINS (R$)
                    , cursor.ObtenhaValor("VlrCofins") //VL_COFINS
                    , cursor.ObtenhaValor("CodContaAnalitica") //COD_CTA
                    , "0" // VL_ABAT_NT
                });
            }

            cursor.Dispose();
            return registros;
        }

        /// <summary>
        /// Like C165, this and the C172 to C179 builders each return one record of REG plus empty
        /// strings and ignore their parameters; the number of empty entries matches the field names
        /// in the trailing comments.
        /// </summary>
        public ArrayList ObtenhaRegistroC171(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList()
            {
                "C171"
                , "" //NUM_TANQUE
                , "" //QTDE		
            };
        }

        public ArrayList ObtenhaRegistroC172(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList()
            {
                "C172" //REG
                , "" //VL_BC_ISSQN
                , "" //VL_ISSQN
                , "" //VL_DED_BC_ISSQN
            };
        }

        public ArrayList ObtenhaRegistroC173(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList()
            {
                "C173" //REG
                , "" //LOTE_MED
                , "" //QTD_ITEM
                , "" //DT_FAB
                , "" //DT_VAL
                , "" //IND_MED
                , "" //TP_PROD
                , "" //VL_TAB_MAX
            };
        }

        public ArrayList ObtenhaRegistroC174(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList()
            {
                "C174"
                ,"" //IND_PROD
                ,"" //QTDE
                , "" //UNID
            };
        }

        public ArrayList ObtenhaRegistroC175(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList()
            {
                "C175" //REG
                , "" //VEICULO
                , "" //VOLUME
                , "" //IPI
                , ""  //ALIQ
            };
        }

        /// <summary>
        /// C176 carries twenty-six empty fields after REG, the longest of these fixed records.
        /// </summary>
        public ArrayList ObtenhaRegistroC176(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
             return new ArrayList()
            {
                "C176" //REG
                , "" //COD_MOD_ULT_E
                , "" //NUM_DOC_ULT_E
                , "" //SER_ULT_E
                , "" //DT_ULT_E
                , "" //COD_PART_ULT_E
                , "" //QUANT_ULT_E
                , "" //VL_UNIT_ULT_E
                , "" //VL_UNIT_BC_ST
                , "" //CHAVE_NFE_ULT_E
                , "" //NUM_ITEM_ULT_E
                , "" //VL_UNIT_BC_ICMS_ULT_E
                , "" //ALIQ_ICMS_ULT_E
                , "" //VL_UNIT_LIMITE_BC_ICMS_ULT_E
                , "" //VL_UNIT_ICMS_ULT_E
                , "" //ALIQ_ST_ULT_E
                , "" //VL_UNIT_RES
                , "" //COD_RESP_RET
                , "" //COD_MOT_RES
                , "" //CHAVE_NFE_RET
                , "" //COD_PART_NFE_RET
                , "" //SER_NFE_RET
                , "" //NUM_NFE_RET
                , "" //ITEM_NFE_RET
                , "" //COD_DA
                , "" //NUM_DA
                , "" //VL_UNIT_RES_FCP_ST
            };
        }

        public ArrayList ObtenhaRegistroC177(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new ArrayList()
            {
                "C177"
                ,"" //COD_AJ_DIF
            };
        }

        public ArrayList ObtenhaRegistroC178(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
             return new ArrayList()
            {
                "C178"
                ,"" //CL_ENQ_IPI
                ,"" //CNPJ_PROD
                ,"" //CNPJ_MPRIMA
            };
        }

        public ArrayList ObtenhaRegistroC179(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
           return new ArrayList()
            {
                "C179"
                , "" // COD_EXT_PROD
                , "" // QTD_AJ
                , "" // NR_RE
                , "" // QTD_CALC_NT
                , ""  // VLR_IPI_DEVOL                
            };
        }

        /// <summary>
        /// Loads the analytic rows of the whole kind only when the cache is not valid, and caches
        /// them by document sequence. It then returns the cached list for this parent, adding each
        /// record's ICMS and IPI values into the block E debit, credit and E510 totals.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroC190(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Holds the last record built in the load loop; it stays this empty ArrayList when the
            // query returns no rows, and its Count later decides _lngC190.
            ArrayList c190reg = new ArrayList();

            //Preenchendo os diferentes dicionarios com os valores analiticos
            string viewCarrega;
            // Field 30 selects the invoice kind: S, DV, E, or anything else for cancelled. Each
            // kind clears the cached dictionaries of the other kinds, so that switching kinds
            // forces a new load. Only the S branch clears the cancelled dictionary.
            if (dadoPai.Valor.ObtenhaValor(30) == "S")
            {
                // Each clear also resets _lngC190 to 0, which forces the load below. The current
                // kind's own dictionary is never cleared here, so consecutive calls of the same
                // kind leave _lngC190 untouched and reuse the cached data.
                if (_dicionarioAnaliticoC190Dv.Count > 0)
                {
                    _dicionarioAnaliticoC190Dv.Clear();
                    _lngC190 = 0;
                }

                if (_dicionarioAnaliticoC190E.Count > 0)
                {
                    _dicionarioAnaliticoC190E.Clear();
                    _lngC190 = 0;
                }

                if (_dicionarioAnaliticoC190C.Count > 0)
                {
                    _dicionarioAnaliticoC190C.Clear();
                    _lngC190 = 0;
                }

                viewCarrega = "registroanaliticosaidatodos";
            }
            else if (dadoPai.Valor.ObtenhaValor(30) == "DV")
            {
                if (_dicionarioAnaliticoC190.Count > 0)
                {
                    _dicionarioAnaliticoC190.Clear();
                    _lngC190 = 0;
                }

                if (_dicionarioAnaliticoC190E.Count > 0)
                {
                    _dicionarioAnaliticoC190E.Clear();
                    _lngC190 = 0;
                }

                viewCarrega = "registroanaliticodevolucaotodos";
            }
            else if (dadoPai.Valor.ObtenhaValor(30) == "E")
            {
                if (_dicionarioAnaliticoC190.Count > 0)
                {
                    _dicionarioAnaliticoC190.Clear();
                    _lngC190 = 0;
                }

                if (_dicionarioAnaliticoC190Dv.Count > 0)
                {
                    _dicionarioAnaliticoC190Dv.Clear();
                    _lngC190 = 0;
                }

                if (_dicionarioAnaliticoC190.Count > 0)
                {
                    _dicionarioAnaliticoC190.Clear();
                    _lngC190 = 0;
                }

                viewCarrega = "registroanaliticoentradatodos";
            }
            else
            {
                if (_dicionarioAnaliticoC190.Count > 0)
                {
                    _dicionarioAnaliticoC190.Clear();
                    _lngC190 = 0;
                }

                if (_dicionarioAnaliticoC190Dv.Count > 0)
                {
                    _dicionarioAnaliticoC190Dv.Clear();
                    _lngC190 = 0;
                }

                if (_dicionarioAnaliticoC190E.Count > 0)
                {
                    _dicionarioAnaliticoC190E.Clear();
                    _lngC190 = 0;
                }

                viewCarrega = "registroanaliticocanceladatodos";
            }


            // _lngC190 is 0 when the cache must be loaded, -1 when a load found no rows, and
            // positive when rows are cached, so only 0 triggers the query.
            if (_lngC190 == 0)
            {
                // The template receives the company, the parent's field 31, and the period start
                // and end dates. Its rows are grouped by Sequencia below, so later calls for other
                // documents of the same kind skip the query.
                strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries[viewCarrega], _empresa, dadoPai.Valor.ObtenhaValor(31), _dataInicial, _dataFinal);

                ICursor cursor = ObtenhaComando(strSQL).ObtenhaCursor(500);

                while (cursor.Proximo())
                {
                    // Sequencia is the dictionary key; it is matched later against the parent's
                    // field 31 parsed as a long.
                    long sequencia = cursor.ObtenhaLongo("Sequencia");

                    //Validacao do tipo de entrada
                    ArrayList cfopTermptoentregapropria = new ArrayList() { "1401", "2401" };
                    // Same entry rule as in C170: entry kind, CFOP other than "1401" or "2401",
                    // and codigo_da_aliquota "2".
                    var reterpisscofins_iss_eext = dadoPai.Valor.ObtenhaValor(30) == "E" && !cfopTermptoentregapropria.Contains(cursor.ObtenhaValor("CFOP")) && cursor.ObtenhaString("codigo_da_aliquota") == "2";

                    //Correcao do C190 - OUT 2018
                    //Valor do CST estar com valor errado, sendo apenas 00, correcao para o determinado pelo registro E110, o banco nao suporta isso
                    string cst = cursor.ObtenhaString("cst");
                    string cfop = cursor.ObtenhaString("CFOP");
                    int idxC190;

                    // Only the exact value "00" is widened to "000"; "020" stays as it is. With
                    // the flag set, "00" becomes "000" and then "060" on the next step.
                    if (cst == "00") cst = "000";

                    //Nao encontrando o aliquota, condicao especial para operacoes de entrada
                    //Em caso de importacao por exemplo
                    if (reterpisscofins_iss_eext)
                    {
                        cst = cst.Substring(0, 1) + "60";
                    }

                    // A negative reduction is clamped to zero, so -12.5 is reported as 0.
                    double vlRedBase = cursor.ObtenhaDouble("ValorRedBc");
                    if (vlRedBase < 0) vlRedBase = 0;

                    // Rows merge only when the E dictionary already holds a record for this
                    // Sequencia and ObterIndiceC190 returns a non-negative index into that list.
                    // The rate passed is "0" when the flag is set, the same value written to
                    // ALIQ_ICMS. The other branches clear the E dictionary and store their rows
                    // elsewhere, so merging happens only while loading entry documents.
                    if (_dicionarioAnaliticoC190E.ContainsKey(sequencia) && (idxC190 = ObterIndiceC190(cst, cfop, reterpisscofins_iss_eext ? "0" : cursor.ObtenhaString("AliqIcms"), _dicionarioAnaliticoC190E[sequencia])) >= 0)
                    {
                        // Elements 4 to 10 of the earlier record are added to this row's amounts:
                        // a prior VL_OPR of 100 plus a ValorOpe of 50 gives 150. The old record is
                        // then removed and the summed one appended below, so each matched
                        // combination keeps a single record. Merged amounts are doubles, while the
                        // unmerged branch keeps raw cursor values except VL_RED_BC and VL_IPI.
                        ArrayList c190E = _dicionarioAnaliticoC190E[sequencia][idxC190];
                        c190reg = new ArrayList()
                        {
                            "C190" //REG
                            , cst //CST_ICMS
                            , cfop //CFOP
                            , reterpisscofins_iss_eext ? 0 : cursor.ObtenhaValor("AliqIcms") //ALIQ_ICMS
                            , cursor.ObtenhaDouble("ValorOpe") + Convert.ToDouble(c190E[4]) //VL_OPR
                            , (reterpisscofins_iss_eext ? 0 : cursor.ObtenhaDouble("ValorBCIcms")) + Convert.ToDouble(c190E[5]) //VL_BC_ICMS
                            , (reterpisscofins_iss_eext ? 0 : cursor.ObtenhaDouble("ValorIcms")) + Convert.ToDouble(c190E[6]) //VL_ICMS
                            , (dadoPai.Valor.ObtenhaValor(30) == "E" ? 0 : cursor.ObtenhaDouble("ValorBCIcmsSub")) + Convert.ToDouble(c190E[7]) //VL_BC_ICMS_ST
                            , (dadoPai.Valor.ObtenhaValor(30) == "E" ? 0 : cursor.ObtenhaDouble("ValorIcmsSubstituicao")) + Convert.ToDouble(c190E[8]) //VL_ICMS_ST
                            , vlRedBase + Convert.ToDouble(c190E[9]) //VL_RED_BC
                            , cursor.ObtenhaDouble("ValorIpi") + Convert.ToDouble(c190E[10]) //VL_IPI
                            , ""//COD_OBS
                            , cursor.ObtenhaValor("Sequencia")
                        };
                        _dicionarioAnaliticoC190E[sequencia].Remove(c190E);
                    }
                    else
                    {
                        // For a first occurrence the record takes the cursor values directly.
                        // Element 12, after COD_OBS, carries the row's Sequencia in both branches.
                        c190reg = new ArrayList()
                        {
                            "C190" //REG
                            , cst //CST_ICMS
                            , cfop //CFOP
                            , reterpisscofins_iss_eext ? 0 : cursor.ObtenhaValor("AliqIcms") //ALIQ_ICMS
                            , cursor.ObtenhaValor("ValorOpe") //VL_OPR
                            , reterpisscofins_iss_eext ? 0 : cursor.ObtenhaValor("ValorBCIcms") //VL_BC_ICMS
                            , reterpisscofins_iss_eext ? 0 : cursor.ObtenhaValor("ValorIcms") //VL_ICMS
                            , dadoPai.Valor.ObtenhaValor(30) == "E" ? 0 : cursor.ObtenhaValor("ValorBCIcmsSub") //VL_BC_ICMS_ST
                            , dadoPai.Valor.ObtenhaValor(30) == "E" ? 0 : cursor.ObtenhaValor("ValorIcmsSubstituicao") //VL_ICMS_ST
                            , vlRedBase //VL_RED_BC
                            , cursor.ObtenhaDouble("ValorIpi") //VL_IPI
                            , ""//COD_OBS
                            , cursor.ObtenhaValor("Sequencia")
                        };
                    }
                    
                    // The same field 30 test as above picks the dictionary to fill. A Sequencia
                    // seen for the first time gets a new list holding this record, and later rows
                    // append to it.
                    if (dadoPai.Valor.ObtenhaValor(30) == "S")
                    {
                        if(_dicionarioAnaliticoC190.ContainsKey(sequencia))
                            _dicionarioAnaliticoC190[sequencia].Add(c190reg);
                        else
                        {
                            IList<ArrayList> c190RegistrosPorDocumento = new List<ArrayList>();
                            c190RegistrosPorDocumento.Add(c190reg);
                            _dicionarioAnaliticoC190.Add(sequencia, new List<ArrayList>(c190RegistrosPorDocumento));
                        }
                    }
                    else if (dadoPai.Valor.ObtenhaValor(30) == "DV")
                    {
                        if (_dicionarioAnaliticoC190Dv.ContainsKey(sequencia))
                            _dicionarioAnaliticoC190Dv[sequencia].Add(c190reg);
                        else
                        {
                            IList<ArrayList> c190RegistrosPorDocumento = new List<ArrayList>();
                            c190RegistrosPorDocumento.Add(c190reg);
                            _dicionarioAnaliticoC190Dv.Add(sequencia, new List<ArrayList>(c190RegistrosPorDocumento));
                        }
                    }
                    else if (dadoPai.Valor.ObtenhaValor(30) == "E")
                    {
                        if (_dicionarioAnaliticoC190E.ContainsKey(sequencia))
                            _dicionarioAnaliticoC190E[sequencia].Add(c190reg);
                        else
                        {
                            IList<ArrayList> c190RegistrosPorDocumento = new List<ArrayList>();
                            c190RegistrosPorDocumento.Add(c190reg);
                            _dicionarioAnaliticoC190E.Add(sequencia, new List<ArrayList>(c190RegistrosPorDocumento));
                        }
                    }
                    else
                    {
                        if (_dicionarioAnaliticoC190C.ContainsKey(sequencia))
                            _dicionarioAnaliticoC190C[sequencia].Add(c190reg);
                        else
                        {
                            IList<ArrayList> c190RegistrosPorDocumento = new List<ArrayList>();
                            c190RegistrosPorDocumento.Add(c190reg);
                            _dicionarioAnaliticoC190C.Add(sequencia, new List<ArrayList>(c190RegistrosPorDocumento));
                        }
                    }
                }

                cursor.Dispose();

                //Para nao carregar novamente caso o valor totais esteja vazio
                _lngC190 = (c190reg.Count == 0) ? -1 : c190reg.Count;
            }

            // The result stays empty when nothing is cached for this kind or when the document has
            // no entry in the dictionary.
            IList<ArrayList> registrosC190 = new List<ArrayList>();
            if (_lngC190 > 0)
            {
                // Field 31 must be numeric, since long.Parse throws a FormatException otherwise;
                // its value is the Sequencia key used during the load.
                long idMov = long.Parse(dadoPai.Valor.ObtenhaValor(31));

                //Preenchendo os registros de totalizacao de bloco de E110 e preenchendo o registro de totalizacao e operacoes internas
                if (dadoPai.Valor.ObtenhaValor(30) == "S")
                {
                    // registrosC190 refers to the cached list itself, not a copy, so changes made
                    // by a caller to the returned list also change the cache.
                    if (_dicionarioAnaliticoC190.ContainsKey(idMov))
                    {
                        registrosC190 = _dicionarioAnaliticoC190[idMov];
                        foreach (var c190 in _dicionarioAnaliticoC190[idMov])
                        {
                            // The CFOP's first digit (element 2) picks the side. "5" or "6" adds
                            // element 6 to the ICMS debit and element 10 to the IPI debit; "1",
                            // "2" or "3" adds them to the credits instead. "5102" is a debit,
                            // "1102" a credit, and "7101" is neither. The CFOP must be non-empty.
                            if ("56".Contains(c190[2].ToString()[0]))
                            {
                                // ICMS amounts are converted with the decimal places of field 4 of
                                // registro and IPI amounts with those of field 10 before they are
                                // accumulated.
                                AcumuleTotalizador(TotalizadoresBlocoE.DebitoIcms, ConverteNumeroFormatoSPED(c190[6].ToString(), registro.Campos[4].CasasDecimais));
                                AcumuleTotalizador(TotalizadoresBlocoE.DebitoIpi, ConverteNumeroFormatoSPED(c190[10].ToString(), registro.Campos[10].CasasDecimais));
                            }

                            if ("123".Contains(c190[2].ToString()[0]))
                            {
                                AcumuleTotalizador(TotalizadoresBlocoE.CreditoIcms, ConverteNumeroFormatoSPED(c190[6].ToString(), registro.Campos[4].CasasDecimais));
                                AcumuleTotalizador(TotalizadoresBlocoE.CreditoIpi, ConverteNumeroFormatoSPED(c190[10].ToString(), registro.Campos[10].CasasDecimais));
                            }

                            // E510 totals are keyed by CFOP with a fixed "00". An existing key
                            // gets this record's IPI added, and the base part receives 0 both on
                            // creation and on update. The same CFOP in different documents
                            // accumulates into one entry.
                            var identificador = new IdentificadorItemE510(c190[2].ToString(), "00");
                            if (totalizadoresBlocoE510.ContainsKey(identificador))
                            {
                                totalizadoresBlocoE510[identificador].ValorIpi = totalizadoresBlocoE510[identificador].ValorIpi + ConverteNumeroFormatoSPED(c190[10].ToString(), registro.Campos[10].CasasDecimais);
                                totalizadoresBlocoE510[identificador].ValorBcipi = totalizadoresBlocoE510[identificador].ValorBcipi + 0;
                            }
                            else
                            {
                                var valorItemE510 = new ValorItemE510(ConverteNumeroFormatoSPED(c190[10].ToString(), registro.Campos[10].CasasDecimais), 0);
                                totalizadoresBlocoE510.Add(identificador, valorItemE510);
                            }
                        }
                    }
                }
                else if (dadoPai.Valor.ObtenhaValor(30) == "DV")
                {
                    // Devolution documents use the same debit, credit and E510 accumulation as
                    // exit documents, but read the DV dictionary.
                    if (_dicionarioAnaliticoC190Dv.ContainsKey(idMov))
                    {
                        registrosC190 = _dicionarioAnaliticoC190Dv[idMov];
                        foreach (var c190 in _dicionarioAnaliticoC190Dv[idMov])
                        {
                            if ("56".Contains(c190[2].ToString()[0]))
                            {
                                AcumuleTotalizador(TotalizadoresBlocoE.DebitoIcms, ConverteNumeroFormatoSPED(c190[6].ToString(), registro.Campos[4].CasasDecimais));
                                AcumuleTotalizador(TotalizadoresBlocoE.DebitoIpi, ConverteNumeroFormatoSPED(c190[10].ToString(), registro.Campos[10].CasasDecimais));
                            }

                            if ("123".Contains(c190[2].ToString()[0]))
                            {
                                AcumuleTotalizador(TotalizadoresBlocoE.CreditoIcms, ConverteNumeroFormatoSPED(c190[6].ToString(), registro.Campos[4].CasasDecimais));
                                AcumuleTotalizador(TotalizadoresBlocoE.CreditoIpi, ConverteNumeroFormatoSPED(c190[10].ToString(), registro.Campos[10].CasasDecimais));
                            }

                            var identificador = new IdentificadorItemE510(c190[2].ToString(), "00");
                            if (totalizadoresBlocoE510.ContainsKey(identificador))
                            {
                                totalizadoresBlocoE510[identificador].ValorIpi = totalizadoresBlocoE510[identificador].ValorIpi + ConverteNumeroFormatoSPED(c190[10].ToString(), registro.Campos[10].CasasDecimais);
                                totalizadoresBlocoE510[identificador].ValorBcipi = totalizadoresBlocoE510[identificador].ValorBcipi + 0;
                            }
                            else
                            {
                                var valorItemE510 = new ValorItemE510(ConverteNumeroFormatoSPED(c190[10].ToString(), registro.Campos[10].CasasDecimais), 0);
                                totalizadoresBlocoE510.Add(identificador, valorItemE510);
                            }
                        }
                    }
                }
                else if (dadoPai.Valor.ObtenhaValor(30) == "E")
                {
                    // Entry documents read the E dictionary, where duplicate combinations were
                    // already merged during the load, so each merged record is counted once.
                    if (_dicionarioAnaliticoC190E.ContainsKey(idMov))
                    {
                        registrosC190 = _dicionarioAnaliticoC190E[idMov];
                        foreach (var c190 in _dicionarioAnaliticoC190E[idMov])
                        {
                            
                            if ("56".Contains(c190[2].ToString()[0]))
                            {
                                AcumuleTotalizador(TotalizadoresBlocoE.DebitoIcms, ConverteNumeroFormatoSPED(c190[6].ToString(), registro.Campos[4].CasasDecimais));
                                AcumuleTotalizador(TotalizadoresBlocoE.DebitoIpi, ConverteNumeroFormatoSPED(c190[10].ToString(), registro.Campos[10].CasasDecimais));
                            }

                            if ("123".Contains(c190[2].ToString()[0]))
                            {
                                AcumuleTotalizador(TotalizadoresBlocoE.CreditoIcms, ConverteNumeroFormatoSPED(c190[6].ToString(), registro.Campos[4].CasasDecimais));
                                AcumuleTotalizador(TotalizadoresBlocoE.CreditoIpi, ConverteNumeroFormatoSPED(c190[10].ToString(), registro.Campos[10].CasasDecimais));
                            }

                            var identificador = new IdentificadorItemE510(c190[2].ToString(), "00");
                            if (totalizadoresBlocoE510.ContainsKey(identificador))
                            {
                                totalizadoresBlocoE510[identificador].ValorIpi = totalizadoresBlocoE510[identificador].ValorIpi + ConverteNumeroFormatoSPED(c190[10].ToString(), registro.Campos[10].CasasDecimais);
                                totalizadoresBlocoE510[identificador].ValorBcipi = totalizadoresBlocoE510[identificador].ValorBcipi + 0;
                            }
                            else
                            {
                                var valorItemE510 = new ValorItemE510(ConverteNumeroFormatoSPED(c190[10].ToString(), registro.Campos[10].CasasDecimais), 0);
                                totalizadoresBlocoE510.Add(identificador, valorItemE510);
                            }
                        }
                    }
                }
                else
                {
                    // Any other kind reads the cancelled dictionary and feeds the totals exactly
                    // as the other branches do.
                    if (_dicionarioAnaliticoC190C.ContainsKey(idMov))
                    {
                        registrosC190 = _dicionarioAnaliticoC190C[idMov];
                        foreach (var c190 in _dicionarioAnaliticoC190C[idMov])
                        {
                            if ("56".Contains(c190[2].ToString()[0]))
                            {
                                AcumuleTotalizador(TotalizadoresBlocoE.DebitoIcms, ConverteNumeroFormatoSPED(c190[6].ToString(), registro.Campos[4].CasasDecimais));
                                AcumuleTotalizador(TotalizadoresBlocoE.DebitoIpi, ConverteNumeroFormatoSPED(c190[10].ToString(), registro.Campos[10].CasasDecimais));
                            }

                            if ("123".Contains(c190[2].ToString()[0]))
                            {
                                AcumuleTotalizador(TotalizadoresBlocoE.CreditoIcms, ConverteNumeroFormatoSPED(c190[6].ToString(), registro.Campos[4].CasasDecimais));
                                AcumuleTotalizador(TotalizadoresBlocoE.CreditoIpi, ConverteNumeroFormatoSPED(c190[10].ToString(), registro.Campos[10].CasasDecimais));
                            }

                            var identificador = new IdentificadorItemE510(c190[2].ToString(), "00");
                            if (totalizadoresBlocoE510.ContainsKey(identificador))
                            {
                                totalizadoresBlocoE510[identificador].ValorIpi = totalizadoresBlocoE510[identificador].ValorIpi + ConverteNumeroFormatoSPED(c190[10].ToString(), registro.Campos[10].CasasDecimais);
                                totalizadoresBlocoE510[identificador].ValorBcipi = totalizadoresBlocoE510[identificador].ValorBcipi + 0;
                            }
                            else
                            {
                                var valorItemE510 = new ValorItemE510(ConverteNumeroFormatoSPED(c190[10].ToString(), registro.Campos[10].CasasDecimais), 0);
                                totalizadoresBlocoE510.Add(identificador, valorItemE510);
                            }
                        }
                    }
                }
            }

            // The list returned is the cached per-document list, or the new empty list when
            // nothing matched.
            return registrosC190;
        }
    }
}
