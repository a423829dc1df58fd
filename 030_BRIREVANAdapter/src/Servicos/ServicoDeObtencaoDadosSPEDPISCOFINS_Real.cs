/*
 * Produces the rows of an EFD PIS/COFINS file (SPED) for the actual-profit regime. Each row is an
 * ArrayList whose first element is the record code and whose later elements are the field values
 * in order. Most record methods put a query from QueriesObtencaoDadosSPEDFiscal.Queries into the
 * inherited strSQL field, or _strSql0200 for 0205, and then call the base method of the same name,
 * which runs with that field already set. The M-block records are built here from totals and
 * credit objects held by the base class. M200 and M600 also read adjustment values into the
 * ajustepis and ajustecofins fields, and M205/M210 and M605/M610 reuse those values, so the totals
 * records must be produced before their child records in each run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using JalteTia.Anotadores.Criacao;
using JalteTia.Persistencia.Interfaces;
using BRIREVAN;
using BRIREVAN.InterfacesNegocio;
using BRIREVAN.Utilidades;
using SPED.PrototipoCriador.Interfaces.Fachada;
using SPED.PrototipoCriador.Uteis;
using SPED.PrototipoCriador.Uteis.Enumeradores;

namespace BRIREVAN.Adapter.Servicos
{
    /// <summary>
    /// Marked as a singleton, so ajustepis, ajustecofins and the inherited query fields hold their
    /// values between calls. Each method that uses them depends on the value left by the last
    /// method that wrote them.
    /// </summary>
    [Singleton]
    [InterfaceReferencia(typeof(IServicoDeObtencaoDadosSPEDPISCOFINS_Real))]
    public class ServicoDeObtencaoDadosSPEDPISCOFINS_Real : ServicoDeObtencaoDadosSPEDPISCOFINS,
                                                            IServicoDeObtencaoDadosSPEDPISCOFINS_Real
    {
        #region

        /// <summary>
        /// Returns at most one 0110 row, and an empty list when the "regimeapuracao" query for
        /// _empresa finds no rows. The query decides only whether the row appears, because
        /// DadosRegistro0110 reads nothing from the cursor.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0110(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            // strSQL is the shared inherited field, so this overwrites whatever query the previous
            // record method left there.
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["regimeapuracao"], _empresa);

            var rdr = ObtenhaComando(strSQL).ObtenhaCursor(500);
            IList<ArrayList> listaDadosRetorno = new List<ArrayList>();

            // The loop body ends in a break, so only the first cursor row is used and any further
            // rows are ignored.
            while (rdr.Proximo())
            {
                listaDadosRetorno.Add(DadosRegistro0110(rdr));
                break;
            }
            // The cursor is disposed only after the loop has finished, once the single row has
            // been copied into the list.
            rdr.Dispose();
            return listaDadosRetorno;
        }

        /// <summary>
        /// Builds the fixed 0110 field values: record code, three "1" indicators and an empty final
        /// field. The cursor parameter is not read, so every 0110 row is identical.
        /// </summary>
        private ArrayList DadosRegistro0110(ICursor rdr)
        {
            return new ArrayList
            {
                "0110",
                "1", // Codigo da incidencia Tributaria PIS/COFINS
                "1", // Metodo de apropriação do registro
                "1", // criterio da escrituração das operações conjuntas
                ""
            };
        }

        #endregion

        #region Registros 0150, 0190, 0200, 0205, 0400, 0450, 0460, A100, C100, C170, C500, D010, D100

        /// <summary>
        /// Sets the "clientepis" query and hands off to the base 0150 logic. The query must be
        /// assigned before the base call so the base runs with it.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0150(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["clientepis"];
            return base.ObtenhaRegistro0150(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Same pattern as 0150, with the "unidademedidapis" query for unit-of-measure rows.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0190(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["unidademedidapis"];
            return base.ObtenhaRegistro0190(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Same pattern, with the "produtopis" query for product rows.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0200(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["produtopis"];
            return base.ObtenhaRegistro0200(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Unlike the other records, 0205 writes its query into _strSql0200 instead of strSQL, so
        /// the base 0205 logic finds its query in that separate field.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0205(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            _strSql0200 = QueriesObtencaoDadosSPEDFiscal.Queries["alteracaoprodutotodospis"];
            return base.ObtenhaRegistro0205(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Same pattern, with the "naturezaoperacaopis" query.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0400(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["naturezaoperacaopis"];
            return base.ObtenhaRegistro0400(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Same pattern, with the "informacaocomplementarpis_no" query.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0450(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["informacaocomplementarpis_no"];
            return base.ObtenhaRegistro0450(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Returns null rather than an empty list, so callers of this method receive no list at all
        /// for 0460.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0460(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            return null;
        }

        /// <summary>
        /// Chooses the A100 query from _regimeIncidencia. REGIME_LUCRO_REAL selects
        /// "notafiscalservicoprodu" and every other regime selects "notafiscalservico".
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroA100(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            strSQL = QueriesObtencaoDadosSPEDFiscal.Queries[
                _regimeIncidencia == ERegimeIncidencia.REGIME_LUCRO_REAL
                    ? "notafiscalservicoprodu"
                    : "notafiscalservico"];
            return base.ObtenhaRegistroA100(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Same pattern as the other delegating records, with the "notafiscalprodreal" query for
        /// C100 product invoices.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroC100Prod(IDocumento documento, IBloco bloco, IRegistro registro,
                                                        IDadosInformacaoDigital dadoPai)
        {
            strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["notafiscalprodreal"];
            return base.ObtenhaRegistroC100Prod(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Picks the C170 item query key from field 30 of the parent C100 row and stores it in
        /// itemDictodos, then delegates to the base method. Before that, every _registrosAnaliticos
        /// entry whose key differs from that field is emptied, and only the matching entry keeps
        /// its contents.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroC170(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            // Reset first, so a value left by an earlier parent row is never carried into this
            // call.
            itemDictodos = "";
            // Only the collections held as values are cleared, and no keys are added or removed,
            // so changing them while looping over Keys does not alter the dictionary.
            foreach (string chave in _registrosAnaliticos.Keys)
            {
                if (!chave.Equals(dadoPai.Valor.ObtenhaValor(30)))
                    _registrosAnaliticos[chave].Clear();
            }

            // Example: a parent with "E" in field 30 keeps only the "E" entry and selects
            // "itensdocumentoentradatodos". Any value other than "S", "DV" or "E", null included,
            // falls to the default and selects "itensdocumentocanceladatodos".
            switch (dadoPai.Valor.ObtenhaValor(30))
            {
                case "S":
                    itemDictodos = "itensdocumentosaidatodos";
                    break;
                case "DV":
                    itemDictodos = "itensdocumentodevolucaotodos";
                    break;
                case "E":
                    itemDictodos = "itensdocumentoentradatodos";
                    break;
                default:
                    itemDictodos = "itensdocumentocanceladatodos";
                    break;
            }
            return base.ObtenhaRegistroC170(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Same pattern, with the "notafiscalconsumopiscofins" query for C500 consumption invoices.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroPisCofinsC500(IDocumento documento, IBloco bloco, IRegistro registro,
                                                             IDadosInformacaoDigital dadoPai)
        {
            strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["notafiscalconsumopiscofins"];
            return base.ObtenhaRegistroPisCofinsC500(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Same pattern, with the "notafiscalconsumopis501" query.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroC501(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["notafiscalconsumopis501"];
            return base.ObtenhaRegistroC501(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Same pattern, with the "notafiscalconsumocofins505" query.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroC505(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["notafiscalconsumocofins505"];
            return base.ObtenhaRegistroC505(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Same pattern, with the "identestabelecimentosertrans" query for D010 establishments.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroD010(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["identestabelecimentosertrans"];
            return base.ObtenhaRegistroD010(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Same pattern, with the "conhecimentofretePisD100naocumu" query for D100 freight
        /// documents.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroD100(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["conhecimentofretePisD100naocumu"];
            return base.ObtenhaRegistroD100(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Same pattern, with the "complementoconhecimentofretepisreal" query.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroD101(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["complementoconhecimentofretepisreal"];
            return base.ObtenhaRegistroD101(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Same pattern, with the "complementoconhecimentofretecofinsreal" query.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroD105(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["complementoconhecimentofretecofinsreal"];
            return base.ObtenhaRegistroD105(documento, bloco, registro, dadoPai);
        }

        #endregion

        #region M100 - CRÉDITO DE PIS/PASEP RELATIVO AO PERÍODO ANALÍTICO REGISTROS COM INFORMAÇÔES EXTRAIDAS NAS QUERRIES

        /// <summary>
        ///     Ajustes que correspondem a base de calculo/ Valor PIS
        /// </summary>
        private double ajustepis = 0;

        /// <summary>
        ///     Ajustes que correspondem a base de calculo/ Valor COFINS
        /// </summary>
        private double ajustecofins = 0;

        #region Abstração Registros M001

        /// <summary>
        /// Always returns a single fixed M001 row with indicator "0", without querying anything.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroM001(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            var lista = new List<ArrayList>
            {
                new ArrayList { "M001", "0" }
            };
            return lista;
        }

        #endregion Abstração Registros M001

        #region Abstração Registros M100

        /// <inheritdoc />
        public IList<ArrayList> ObtenhaRegistroM100(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            // The credit type 101 row is always added, even when every AproveitamentoCredito101
            // total is zero. The 201 row below depends on a condition.
            var lista = new List<ArrayList>();

            // Fields in order: type "101", a "0" indicator, PIS base total, fixed rate "1,65"
            // written with a comma decimal, and then the PIS total in the three value positions,
            // with zero-valued text between them. Element 13 is the integer 1 here and 0 in the
            // 201 row.
            lista.Add(new ArrayList
            {
                "M100",
                "101",
                "0",
                AproveitamentoCredito101.ObterTotalBCPis(),
                "1,65",
                "0,00",
                "",
                AproveitamentoCredito101.ObterTotalPis(),
                "0,00",
                "0,00",
                "0,00",
                AproveitamentoCredito101.ObterTotalPis(),
                1,
                "0,00",
                AproveitamentoCredito101.ObterTotalPis()
            });
            //Verifica se existe Aproveitamento de Credito do Tipo 201| Alteração realizada para poder incluir as informações de credito de Energia Eletrica
            if (AproveitamentoCredito201.ObterTotalBCCofins() > 0 || AproveitamentoCredito201.ValorEnergia > 0)
            {
                // The condition above tests the COFINS base total of credit 201, the same test
                // M500 uses, so the 201 rows of M100 and M500 are either both present or both
                // absent.
                lista.Add(new ArrayList
                {
                    "M100",
                    "201",
                    "0",
                    AproveitamentoCredito201.ObterTotalBCPis(),
                    "1,65",
                    "0,00",
                    "",
                    AproveitamentoCredito201.ObterTotalPis(),
                    "0,00",
                    "0,00",
                    "0,00",
                    AproveitamentoCredito201.ObterTotalPis(),
                    0,
                    "0,00",
                    AproveitamentoCredito201.ObterTotalPis()
                });
            }

            return lista;
        }

        #endregion Abstração Registros M100

        #region Abstração Registros M105

        /// <inheritdoc />
        public IList<ArrayList> ObtenhaRegistroM105(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            // Field 2 of the parent M100 row holds its credit type, "101" or "201". The detail
            // rows emitted depend on it.
            var lista = new List<ArrayList>();

            //Verificar se o credito do item M100 é do tipo 101
            if (dadoPai.Valor.ObtenhaValor(2) == "101")
            {
                // Each type-101 detail row is added only when its PIS credit value is positive,
                // but the row carries the matching base amount in its three base positions.
                if (AproveitamentoCredito101.PisBens > 0)
                {
                    lista.Add(new ArrayList
                    {
                        "M105",
                        "02",
                        "50 ",
                        AproveitamentoCredito101.BCBensPis,
                        "",
                        AproveitamentoCredito101.BCBensPis,
                        AproveitamentoCredito101.BCBensPis,
                        "",
                        "0,00",
                        ""
                    });
                }
                if (AproveitamentoCredito101.PisBensRevenda > 0)
                {
                    lista.Add(new ArrayList
                    {
                        "M105",
                        "01",
                        "50 ",
                        AproveitamentoCredito101.BCBensRevendaPis,
                        "",
                        AproveitamentoCredito101.BCBensRevendaPis,
                        AproveitamentoCredito101.BCBensRevendaPis,
                        "",
                        "0,00",
                        ""
                    });
                }
                if (AproveitamentoCredito101.PisTransporte > 0)
                {
                    lista.Add(new ArrayList
                    {
                        "M105",
                        "07",
                        "50",
                        AproveitamentoCredito101.BCTransportePis,
                        "",
                        AproveitamentoCredito101.BCTransportePis,
                        AproveitamentoCredito101.BCTransportePis,
                        "",
                        "0,00",
                        ""
                    });
                }
                // The energy row of a 101 parent is gated on AproveitamentoCredito201.ValorEnergia
                // but writes AproveitamentoCredito101.BCEnergiaPis. When energy is positive, a 201
                // parent also gets an energy row, built from credit 201 below.
                if (AproveitamentoCredito201.ValorEnergia > 0)
                {
                    lista.Add(new ArrayList
                    {
                        "M105",
                        "04",
                        "53",
                        AproveitamentoCredito101.BCEnergiaPis,
                        "",
                        AproveitamentoCredito101.BCEnergiaPis,
                        AproveitamentoCredito101.BCEnergiaPis,
                        "",
                        "0,00",
                        ""
                    });
                }
            }

            //Verificar se o credito do item M100 é do tipo 201
            if (AproveitamentoCredito201.ValorEnergia > 0)
            {
                // A 201 parent yields at most this one energy row. When ValorEnergia is zero or
                // less, the list for a 201 parent stays empty.
                if (dadoPai.Valor.ObtenhaValor(2) == "201")
                {
                    lista.Add(new ArrayList
                    {
                        "M105",
                        "04",
                        "53",
                        AproveitamentoCredito201.BCEnergiaPis,
                        "",
                        AproveitamentoCredito201.BCEnergiaPis,
                        AproveitamentoCredito201.BCEnergiaPis,
                        "",
                        "0,00",
                        ""
                    });
                }
            }
            // With a 101 parent and no positive values, the list is empty and no M105 rows are
            // written.
            return lista;
        }

        #endregion Abstração Registros M105

        #region Abstração Registros M110

        /// <inheritdoc />
        public IList<ArrayList> ObtenhaRegistroM110(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            // Descontinuado no GUIA PRÁTICO da EFD Contribuições – Versão 2.0.13, vigente a partir de janeiro de 2018

            // O registro M110 destina-se à escrituração dos ajustes a acrescer, individualizados por tipo de crédito
            // vinculados à Tabela 4.3.6 - Códigos de Ajustes do Crédito de PIS/Pasep Apurado.
            return new List<ArrayList>();
        }

        #endregion Abstração Registros M110

        #region Abstração Registros M200

        /// <summary>
        /// Queries the PIS adjustment for _empresa between _dataInicial and _dataFinal, then builds
        /// the M200 totals from total_valor_pis minus that adjustment.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroM200(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            var lista = new List<ArrayList>();
            var rdr = ObtenhaComando(string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["majustespis220"],
                                                   _empresa, _dataInicial, _dataFinal)).ObtenhaCursor(1500);
            // Only the first row's Vl_AJ is used. With no row, ajustepis becomes 0, so a value
            // from a previous run never remains. M205 and M210 read this field later, so they
            // depend on this method having run first.
            if (rdr.Proximo())
                ajustepis = rdr.ObtenhaDouble("Vl_AJ");
            else
                ajustepis = 0;
            rdr.Dispose();

            // Math.Round rounds to a whole number, with midpoints going to the even neighbour.
            // Example: total_valor_pis 1234.5 rounds to 1234, and with ajustepis 34.2 each value
            // position receives 1199.8. The same expression fills four positions, and the rest are
            // zeros.
            lista.Add(new ArrayList
            {
                "M200",
                Math.Round(total_valor_pis) - ajustepis,
                0,
                0,
                Math.Round(total_valor_pis) - ajustepis,
                0,
                0,
                Math.Round(total_valor_pis) - ajustepis,
                0,
                0,
                0,
                0,
                Math.Round(total_valor_pis) - ajustepis
            });
            return lista;
        }

        #endregion Abstração Registros M200

        #region Abstração Registros M205

        /// <inheritdoc />
        public IList<ArrayList> ObtenhaRegistroM205(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            // No M205 row when total_valor_pis is exactly zero. Any nonzero total, negative
            // included, produces one.
            var lista = new List<ArrayList>();
            if (total_valor_pis == 0)
                return lista;

            // One row with "08" and code "691201", carrying the same net value as M200. This only
            // matches M200 when M200 already ran and set ajustepis for this period.
            lista.Add(new ArrayList
            {
                "M205",
                "08",
                "691201",
                Math.Round(total_valor_pis) - ajustepis
            });
            return lista;
        }

        #endregion Abstração Registros M205

        #region Abstração Registros M210

        /// <inheritdoc />
        public IList<ArrayList> ObtenhaRegistroM210(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            // The base appears twice, in the gross and adjusted base positions, because both
            // intermediate positions are fixed at "0". The rounded contribution, the ajustepis
            // reduction and their difference follow. Example: total 500.4 and adjustment 20 give
            // 500, 20 and 480.
            var lista = new List<ArrayList>();
            lista.Add(new ArrayList
            {
                "M210",
                "01",
                total_receita_pis,
                total_bc_pis,
                "0",
                "0",
                total_bc_pis,
                "1,65",
                "",
                "",
                // Ajustado para o valor calculado de cada base 
                Math.Round(total_valor_pis),
                0,
                ajustepis,
                "",
                "",
                Math.Round(total_valor_pis) - ajustepis
            });
            return lista;
        }

        #endregion Abstração Registros M210

        #region Abstração Registros M400

        /// <summary>
        /// Same query-then-delegate pattern as the early records, with the
        /// "mreceitasisentaspiscabe" query.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroM400(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["mreceitasisentaspiscabe"];
            return base.ObtenhaRegistroM400(documento, bloco, registro, dadoPai);
        }

        #endregion Abstração Registros M400

        #endregion Respostas obtidas por QUERRIES

        #region M500 - CRÉDITO DE COFINS RELATIVO AO PERÍODO ANALÍTICO REGISTROS COM INFORMAÇÔES EXTRAIDAS NAS QUERRIES

        //INFORMAÇÕES RELATIVAS A TODOS OS CRÉDITOS DA COFINS 

        #region Registros M500

        /// <inheritdoc />
        public IList<ArrayList> ObtenhaRegistroM500(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            // COFINS counterpart of M100: the credit type 101 row is always added, with the fixed
            // rate "7,60" and the COFINS base and totals of AproveitamentoCredito101.
            var lista = new List<ArrayList>();

            lista.Add(new ArrayList
            {
                "M500",
                "101",
                "0",
                AproveitamentoCredito101.ObterTotalBCCofins(),
                "7,60",
                "0,00",
                "",
                AproveitamentoCredito101.ObterTotalCofins(),
                "0,00",
                "0,00",
                "0,00",
                AproveitamentoCredito101.ObterTotalCofins(),
                1,
                "0,00",
                AproveitamentoCredito101.ObterTotalCofins()
            });
            // Same condition as the M100 type-201 row, so both blocks emit or skip their 201 row
            // together.
            if (AproveitamentoCredito201.ObterTotalBCCofins() > 0 || AproveitamentoCredito201.ValorEnergia > 0)
            {
                lista.Add(new ArrayList
                {
                    "M500",
                    "201",
                    "0",
                    AproveitamentoCredito201.ObterTotalBCCofins(),
                    "7,60",
                    "0,00",
                    "",
                    AproveitamentoCredito201.ObterTotalCofins(),
                    "0,00",
                    "0,00",
                    "0,00",
                    AproveitamentoCredito201.ObterTotalCofins(),
                    0,
                    "0,00",
                    AproveitamentoCredito201.ObterTotalCofins()
                });
            }

            return lista;
        }

        #endregion Registros M500

        #region M505 - CRÉDITO DE COFINS RELATIVO AO PERÍODO ANALÍTICO

        #region Registros M505

        /// <inheritdoc />
        public IList<ArrayList> ObtenhaRegistroM505(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            // Field 2 of the parent M500 row chooses between the type-101 and type-201 detail
            // rows, as in M105.
            var lista = new List<ArrayList>();

            //Verificar se o credito do item M500 e do tipo 101
            if (dadoPai.Valor.ObtenhaValor(2) == "101")
            {
                // Each type-101 row is gated on a positive COFINS credit value and writes the
                // matching COFINS base in three positions.
                if (AproveitamentoCredito101.CofinsBens > 0)
                {
                    lista.Add(new ArrayList
                    {
                        "M505",
                        "02",
                        "50 ",
                        AproveitamentoCredito101.BCBensCofins,
                        "",
                        AproveitamentoCredito101.BCBensCofins,
                        AproveitamentoCredito101.BCBensCofins,
                        "",
                        "0,00",
                        ""
                    });
                }
                if (AproveitamentoCredito101.CofinsBensRevenda > 0)
                {
                    lista.Add(new ArrayList
                    {
                        "M505",
                        "01",
                        "50 ",
                        AproveitamentoCredito101.BCBensRevendaCofins,
                        "",
                        AproveitamentoCredito101.BCBensRevendaCofins,
                        AproveitamentoCredito101.BCBensRevendaCofins,
                        "",
                        "0,00",
                        ""
                    });
                }
                // The transport row is gated on PisTransporte, as in M105, and writes the COFINS
                // transport base BCTransporteCofins.
                if (AproveitamentoCredito101.PisTransporte > 0)
                {
                    lista.Add(new ArrayList
                    {
                        "M505",
                        "07",
                        "50",
                        AproveitamentoCredito101.BCTransporteCofins,
                        "",
                        AproveitamentoCredito101.BCTransporteCofins,
                        AproveitamentoCredito101.BCTransporteCofins,
                        "",
                        "0,00",
                        ""
                    });
                }
                // The energy row of a 101 parent is gated on the credit 201 energy value, but its
                // base comes from AproveitamentoCredito101.BCEnergiaCofins.
                if (AproveitamentoCredito201.ValorEnergia > 0)
                {
                    lista.Add(new ArrayList
                    {
                        "M505",
                        "04",
                        "53",
                        AproveitamentoCredito101.BCEnergiaCofins,
                        "",
                        AproveitamentoCredito101.BCEnergiaCofins,
                        AproveitamentoCredito101.BCEnergiaCofins,
                        "",
                        "0,00",
                        ""
                    });
                }
            }

            //Verificar se o credito do item M500 e do tipo 201
            if (AproveitamentoCredito201.ValorEnergia > 0)
            {
                // A 201 parent gets only this energy row, and only when ValorEnergia is positive.
                if (dadoPai.Valor.ObtenhaValor(2) == "201")
                {
                    lista.Add(new ArrayList
                    {
                        "M505",
                        "04",
                        "53",
                        AproveitamentoCredito201.BCEnergiaCofins,
                        "",
                        AproveitamentoCredito201.BCEnergiaCofins,
                        AproveitamentoCredito201.BCEnergiaCofins,
                        "",
                        "0,00",
                        ""
                    });
                }
            }
            return lista;
        }

        #endregion Registros M505

        #endregion M505 - CRÉDITO DE COFINS RELATIVO AO PERÍODO ANALÍTICO
        #region M510 - Ajustes do Crédito da COFINS Apurado na Seção, relativo ao Período de Apuração
        /// <inheritdoc />
        public IList<ArrayList> ObtenhaRegistroM510(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            // Descontinuado no GUIA PRÁTICO da EFD Contribuições – Versão 2.0.13, vigente a partir de janeiro de 2018

            // O registro M510 destina-se à escrituração dos ajustes a acrescer, individualizados por tipo de crédito
            // vinculados à Tabela 4.3.6 - Códigos de Ajustes do Crédito da COFINS Apurado.

            return new List<ArrayList>();
        }
        #endregion M510 - Ajustes do Crédito da COFINS Apurado na Seção, relativo ao Período de Apuração

        #region Registro M600

        #region Registros M600

        //Registro obrigatório com ajustes de Credito
        /// <inheritdoc />
        public IList<ArrayList> ObtenhaRegistroM600(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            // Queries the COFINS adjustment for _empresa within the period and stores it in
            // ajustecofins. M605 and M610 read that field, so M600 must run before them.
            var lista = new List<ArrayList>();
            var rdr = ObtenhaComando(string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["majustescofins620"],
                                                   _empresa, _dataInicial, _dataFinal)).ObtenhaCursor(1500);
            // Takes the first row's Vl_AJ. When the query returns nothing, the adjustment is reset
            // to 0 rather than keeping the last value.
            if (rdr.Proximo())
                ajustecofins = rdr.ObtenhaDouble("Vl_AJ");
            else
                ajustecofins = 0;
            rdr.Dispose();

            // Same rounding as M200. Every value field subtracts ajustecofins.
            lista.Add(new ArrayList
            {
                "M600",
                Math.Round(total_valor_cofins) - ajustecofins,
                0,
                0,
                Math.Round(total_valor_cofins) - ajustecofins,
                0,
                0,
                Math.Round(total_valor_cofins) - ajustecofins,
                0,
                0,
                0,
                0,
                Math.Round(total_valor_cofins) - ajustecofins
            });
            return lista;
        }

        #endregion Registros M600

        #endregion Registro M600
        #region Registro M605

        /// <inheritdoc />
        public IList<ArrayList> ObtenhaRegistroM605(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            // Produces no M605 row when total_valor_cofins is exactly zero.
            var lista = new List<ArrayList>();
            if (total_valor_cofins == 0)
                return lista;


            // Code "585601" with the net COFINS value, rounded total minus ajustecofins, so it
            // matches the M600 value positions when M600 ran first.
            lista.Add(new ArrayList
            {
                "M605",
                "08",
                "585601",
                // Ajustado para o valor calculado de cada base 
                Math.Round(total_valor_cofins) - ajustecofins
            });
            return lista;
        }

        #endregion Registro M605
        #region Registro M610 (Contribuição para o COFINS a recolher)

        #region Registros M610
        /// <inheritdoc />
        public IList<ArrayList> ObtenhaRegistroM610(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            // COFINS counterpart of M210, with rate "7,60". Example: total_valor_cofins 2000.5
            // rounds to 2000 (half goes to the even neighbour), and with ajustecofins 100 the last
            // position is 1900.
            var lista = new List<ArrayList>();
            lista.Add(new ArrayList
            {
                "M610",
                "01",
                total_receita_cofins,
                total_bc_cofins,
                "0",
                "0",
                total_bc_cofins,
                "7,60",
                "",
                "",
                // Ajustado para o valor calculado de cada base 
                Math.Round(total_valor_cofins),
                0,
                ajustecofins,
                "",
                "",
                Math.Round(total_valor_cofins) - ajustecofins
            });
            return lista;
        }

        #endregion Registros M610

        #endregion Registro M610

        #endregion M500 - CRÉDITO DE COFINS RELATIVO AO PERÍODO ANALÍTICO REGISTROS COM INFORMAÇÔES EXTRAIDAS NAS QUERRIES

        #region M800 - VOLUME DAS VENDAS OU SERVIÇOS PRESTADOS - EXP.DIRETA, INDIRETA E OPER. DE MERCADO INTERNO FORA DO PERÍODO DE APURAÇÃO

        #region Registros M800

        /// <inheritdoc />
        public IList<ArrayList> ObtenhaRegistroM800(IDocumento documento, IBloco bloco, IRegistro registro,
                                                    IDadosInformacaoDigital dadoPai)
        {
            // Same query-then-delegate pattern, with the "mreceitasisentascofinscabe" query for
            // the M800 rows.
            strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["mreceitasisentascofinscabe"];
            return base.ObtenhaRegistroM800(documento, bloco, registro, dadoPai);
        }

        #endregion Registros M800

        #endregion M800 - VOLUME DAS VENDAS OU SERVIÇOS PRESTADOS - EXP.DIRETA, INDIRETA E OPER. DE MERCADO INTERNO FORA DO PERÍODO DE APURAÇÃO
    }


}
