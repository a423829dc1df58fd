/*
 * Supplies row data for a SPED PIS/COFINS file under the presumed-profit variant, as one singleton
 * registered under its interface. Each public method returns the rows of one record type, and each
 * row is a list of field values that starts with the record code. Most methods only place a query
 * text in an inherited field (strSQL, _strSql0200 or itemDictodos) and then call the base method
 * of the same name, so the assignment has to come before that call. The M-block methods build rows
 * from inherited totals and from adjustment values that M200 and M600 store in fields, which M205,
 * M210, M605 and M610 then reuse.
 */
using JalteTia.Anotadores.Criacao;
using System;
using System.Collections;
using System.Collections.Generic;
using BRIREVAN.InterfacesNegocio;
using SPED.PrototipoCriador.Interfaces.Fachada;
using BRIREVAN.Utilidades;
using SPED.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Persistencia.Interfaces;

namespace BRIREVAN.Adapter.Servicos
{
    [Singleton, InterfaceReferencia(typeof(IServicoDeObtencaoDadosSPEDPISCOFINS_Presumido))]
    public class ServicoDeObtencaoDadosSPEDPISCOFINS_Presumido : ServicoDeObtencaoDadosSPEDPISCOFINS, IServicoDeObtencaoDadosSPEDPISCOFINS_Presumido
    {
        #region Métodos Públicos

        #region 0110
        /// <summary>
        /// Runs the regimeapuracao query for _empresa and adds one 0110 row for each row the cursor
        /// returns, so a query with no rows gives an empty list.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0110(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["regimeapuracao"], _empresa);

            var cursor = ObtenhaComando(strSQL).ObtenhaCursor(500);
            IList<ArrayList> retorno = new List<ArrayList>();

            while (cursor.Proximo())
                retorno.Add(DadosRegistro0110(cursor));
            cursor.Dispose();

            return retorno;
        }

        /// <summary>
        /// The row is built from _regimeIncidencia and constants without reading rdr, so every row
        /// that ObtenhaRegistro0110 adds has the same content.
        /// </summary>
        private ArrayList DadosRegistro0110(ICursor rdr)
        {
            return new ArrayList()
            {
                "0110",
                _regimeIncidencia.Identificador.ToString(),
                "1",
                "1",
                ""
            };
        }
        #endregion

        #region 0150

        public IList<ArrayList> ObtenhaRegistro0150(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Sets the query to the presumed-profit client query and leaves the row building to
            // the base 0150 method; 0190, 0200, 0400, 0450, M400 and M800 follow the same pattern
            // with their own query keys.
            strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["clientepispresu"];
            return (base.ObtenhaRegistro0150(documento, bloco, registro, dadoPai));
        }

        #endregion

        #region 0190
        public IList<ArrayList> ObtenhaRegistro0190(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["unidademedidapispresu"];
            return (base.ObtenhaRegistro0190(documento, bloco, registro, dadoPai));
        }
        #endregion

        #region 0200
        public IList<ArrayList> ObtenhaRegistro0200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["produtopispresu"];
            return (base.ObtenhaRegistro0200(documento, bloco, registro, dadoPai));
        }
        #endregion

        #region 0205

        /// <summary>
        /// Unlike the other delegating methods, this one sets _strSql0200 rather than strSQL before
        /// handing over to the base 0205 method.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0205(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            _strSql0200 = QueriesObtencaoDadosSPEDFiscal.Queries["alteracaoprodutotodospispresu"];
            return (base.ObtenhaRegistro0205(documento, bloco, registro, dadoPai));
        }

        #endregion
        
        #region 0400
        public IList<ArrayList> ObtenhaRegistro0400(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["naturezaoperacaopispresu"];
            return (base.ObtenhaRegistro0400(documento, bloco, registro, dadoPai));
        }
        #endregion
        
        #region 0450
        
        public IList<ArrayList> ObtenhaRegistro0450(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["informacaocomplementarpis_no_presu"];
            return (base.ObtenhaRegistro0450(documento, bloco, registro, dadoPai));
        }
        #endregion

        #region 0460
        /// <summary>
        /// Returns null rather than an empty list, so a caller of this method gets no list at all
        /// for 0460.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0460(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return null;
        }
        #endregion

        #region A100
        public IList<ArrayList> ObtenhaRegistroA100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // The query key depends on the regime: REGIME_LUCRO_PRESUMIDO selects
            // notafiscalservicoprodupresu, and any other regime selects notafiscalservico.
            strSQL = QueriesObtencaoDadosSPEDFiscal.Queries[_regimeIncidencia.Equals(ERegimeIncidencia.REGIME_LUCRO_PRESUMIDO) ? "notafiscalservicoprodupresu" : "notafiscalservico"];


            return base.ObtenhaRegistroA100(documento, bloco, registro, dadoPai);
        }
        #endregion

        #region C100Prod

        public IList<ArrayList> ObtenhaRegistroC100Prod(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["notafiscalprod"];

            return base.ObtenhaRegistroC100Prod(documento, bloco, registro, dadoPai);
        }

        #endregion

        #region C170
        public IList<ArrayList> ObtenhaRegistroC170(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            //Limpa o dicionário dos registros analíticos quando não corresponda ao registro pai atual
            itemDictodos = "";
            // The key is the value at position 30 of the parent row. The lists are emptied in
            // place and not removed, so the key set stays the same and the loop never changes the
            // dictionary while it enumerates it.
            foreach (string key in _registrosAnaliticos.Keys)
                if (!key.Equals(dadoPai.Valor.ObtenhaValor(30)))
                    _registrosAnaliticos[key].Clear();


            // Maps that same field 30 to a query name: "S", "DV" and "E" each have their own, and
            // any other value, null included, falls to the cancelled-items query.
            switch (dadoPai.Valor.ObtenhaValor(30))
            {
                case "S":
                    itemDictodos = "itensdocumentosaidatodospresu";
                    break;
                case "DV":
                    itemDictodos = "itensdocumentodevolucaotodosnaocumuto";
                    break;
                case "E":
                    itemDictodos = "itensdocumentoentradatodospresu";
                    break;
                default:
                    itemDictodos = "itensdocumentocanceladatodos";
                    break;
            }

            return base.ObtenhaRegistroC170(documento, bloco, registro, dadoPai);
        }
        #endregion

        #region C500

        /// <summary>
        /// Clears strSQL and returns an empty list rather than null, so the record gets no rows;
        /// C501, C505 and D010 do the same.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroPisCofinsC500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = "";
            return new List<ArrayList>();
        }

        #endregion
        #region C501

        public IList<ArrayList> ObtenhaRegistroC501(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = "";
            return new List<ArrayList>();
        }

        #endregion
        #region C505

        public IList<ArrayList> ObtenhaRegistroC505(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = "";
            return new List<ArrayList>();
        }

        #endregion

        #region D010
        public IList<ArrayList> ObtenhaRegistroD010(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = "";
            return new List<ArrayList>();
        }

        #endregion
        #region D100
        /// <summary>
        /// Returns an empty list without touching strSQL, unlike C500 through D010.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroD100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new List<ArrayList>();
        }
        #endregion

        #region D101
        public IList<ArrayList> ObtenhaRegistroD101(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // D101 and D105 differ only in the query key they set before calling their base
            // methods.
            strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["complementoconhecimentofretepis"];

            return base.ObtenhaRegistroD101(documento, bloco, registro, dadoPai);
        }
        #endregion

        #region D105
        public IList<ArrayList> ObtenhaRegistroD105(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["complementoconhecimentofretecofins"];

            return base.ObtenhaRegistroD105(documento, bloco, registro, dadoPai);
        }
        #endregion

        #region M001

        /// <summary>
        /// Always returns exactly one M001 row with the fixed value "0".
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroM001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> retorno = new List<ArrayList>();

            retorno.Add(new ArrayList
            {
                "M001",
                "0"
            });

            return retorno;
        }
        #endregion
        #region M100
        public IList<ArrayList> ObtenhaRegistroM100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new List<ArrayList>();
        }
        #endregion

        #region M200
        /// <summary>
        /// Stored on the singleton so that M205 and M210, which read it, see the value fetched by
        /// the latest M200 call. If they run before M200, they use the value left by an earlier
        /// call or the initial 0.
        /// </summary>
        private double ajustepis = 0;
        public IList<ArrayList> ObtenhaRegistroM200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> retorno = new List<ArrayList>();

            // Only the Vl_AJ column of the first returned row is read, and the adjustment is reset
            // to 0 when there is no row.
            var cursor = ObtenhaComando(String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["majustespis220"], _empresa, _dataInicial, _dataFinal)).ObtenhaCursor(1500);
            if (cursor.Proximo())
                ajustepis = cursor.ObtenhaDouble("Vl_AJ");
            else
                ajustepis = 0;

            cursor.Dispose();
            // The three non-zero fields are total_valor_pis rounded to a whole number less the
            // adjustment. Math.Round rounds halves to even, so 1234.5 rounds to 1234, and with an
            // adjustment of 34 the fields become 1200.
            retorno.Add(new ArrayList
            {
                "M200",
                0,
                0,
                0,
                0,
                0,
                0,
                0,
                Math.Round(total_valor_pis) - ajustepis,
                0,
                0,
                Math.Round(total_valor_pis) - ajustepis,
                Math.Round(total_valor_pis) - ajustepis
            });


            return retorno;
        }
        #endregion
      
        #region M205    
        public IList<ArrayList> ObtenhaRegistroM205(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> retorno = new List<ArrayList>();
            // The test is on the unrounded total, so only an exact 0 skips the row. A total of 0.4
            // still emits a row whose value is Math.Round(0.4) - ajustepis, which is 0 minus the
            // adjustment.
            if (total_valor_pis == 0)
                return retorno;


            retorno.Add(new ArrayList
            {
                "M205",
                "12",
                "810902",
                Math.Round(total_valor_pis) - ajustepis

            });
            return retorno;
        }
        #endregion

        #region M210         
        public IList<ArrayList> ObtenhaRegistroM210(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> retorno = new List<ArrayList>();

            // Writes the rounded total and the adjustment as separate fields and their difference
            // last, the same value that M200 and M205 write for these totals. The rate is the text
            // "0,65" with a comma as the decimal separator.
            retorno.Add(new ArrayList
            {
                "M210",
                "51",
                total_receita_pis,
                total_bc_pis,
                "0",
                "0",
                total_bc_pis,
                "0,65",
                "",
                "",
                Math.Round(total_valor_pis),
                0,
                ajustepis,
                "",
                "",
                Math.Round(total_valor_pis) - ajustepis
            });

            return retorno;
        }

        #endregion
           
        #region M400
        public IList<ArrayList> ObtenhaRegistroM400(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["mreceitasisentaspiscabepresu"];
            return (base.ObtenhaRegistroM400(documento, bloco, registro, dadoPai));
        }
        #endregion

        #region M500
        public IList<ArrayList> ObtenhaRegistroM500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> retorno = new List<ArrayList>();
            return retorno;
        }
        #endregion

        #region M600      
        /// <summary>
        /// Plays the same role as ajustepis for COFINS: M600 fills it and M605 and M610 read it, so
        /// M600 must run first for them to get the current value.
        /// </summary>
        private double ajustecofins = 0;
        public IList<ArrayList> ObtenhaRegistroM600(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> retorno = new List<ArrayList>();

            var cursor = ObtenhaComando(String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["majustescofins620"], _empresa, _dataInicial, _dataFinal)).ObtenhaCursor(1500);
            // Like M200, ajustecofins is reset to 0 when no row is found rather than keeping the
            // last run's value on this singleton.
            if (cursor.Proximo())
                ajustecofins = cursor.ObtenhaDouble("Vl_AJ");
            else
                ajustecofins = 0;

            cursor.Dispose();
            retorno.Add(new ArrayList
            {
                "M600",
                0,
                0,
                0,
                0,
                0,
                0,
                0,
                Math.Round(total_valor_cofins) - ajustecofins,
                0,
                0,
                Math.Round(total_valor_cofins) - ajustecofins,
                Math.Round(total_valor_cofins) - ajustecofins
            });


            return retorno;
        }
        #endregion

        #region M605
        public IList<ArrayList> ObtenhaRegistroM605(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> retorno = new List<ArrayList>();
            // As in M205, only an exact 0 in the unrounded total skips the row.
            if (total_valor_cofins == 0)
                return retorno;


            retorno.Add(new ArrayList
            {
                "M605",
                "12",
                "217201",
                Math.Round(total_valor_cofins) - ajustecofins

            });
            return retorno;
        }
        #endregion

        #region M610
        public IList<ArrayList> ObtenhaRegistroM610(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> retorno = new List<ArrayList>();

            // Mirrors M210 with the COFINS totals, ajustecofins and the rate text "3,00".
            retorno.Add(new ArrayList
            {
                "M610",
                "51",
                total_receita_cofins,
                total_bc_cofins,
                "0",
                "0",
                total_bc_cofins,
                "3,00",
                "",
                "",
                Math.Round(total_valor_cofins),
                0,
                ajustecofins,
                "",
                "",
                Math.Round(total_valor_cofins) - ajustecofins
            });

            return retorno;
        }

        #endregion
        #region M800

        public IList<ArrayList> ObtenhaRegistroM800(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["mreceitasisentascofinscabepresu"];
            return (base.ObtenhaRegistroM800(documento, bloco, registro, dadoPai));
        }
        #endregion
        #endregion
    }
}
