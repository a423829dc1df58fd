/*
 * Builds the records of a SPED/EFD tax file from database queries. Each record is an ArrayList
 * whose first element is the record identifier and whose remaining elements are field values. Each
 * ObtenhaRegistroXXXX method gets the document being built, the current block and record, and the
 * parent record's data. It returns the rows for that record. PrepareContexto, run from iniciar,
 * fills the period, company and document type fields that every query reads. Several methods share
 * the strSQL field, the dicstring cache and the _lng load flags, so some must be called in a set
 * order; the 0990, C990, D990 and block-9 methods derive their totals from line counts the
 * document has already gathered.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using JalteTia.Persistencia.Interfaces;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using SPED.PrototipoCriador.Criadores.Fachada;
using SPED.PrototipoCriador.Interfaces.Fachada;
using SPED.PrototipoCriador.Uteis;
using SPED.PrototipoCriador.Uteis.Enumeradores;
using SPED.PrototipoCriador.Uteis.Valorados;
using BRIREVAN.Uteis;
using BRIREVAN.InterfacesNegocio;
using SPED.PrototipoCriador.Interfaces.DominioProblema;
using AjudanteTabelasEfd = BRIREVAN.Utilidades.AjudanteTabelaEFD;
using EnumeradorTabelas = BRIREVAN.Utilidades.EnumeradorTabelas;
using SPED.PrototipoCriador.Criadores.DominioProblema;
using JalteTia.Integracao.Contexto;
using JalteTia.Persistencia.Entidades;
using BRIREVAN.Adapter.Utilitario;

namespace BRIREVAN.Adapter.Servicos
{
    /// <summary>
    /// Abstract base for the record builders. It takes its connection and ObtenhaComando from
    /// MapeadorAbstrato, and each public ObtenhaRegistro method answers one record type of the
    /// interface it implements.
    /// </summary>
    public abstract class ServicoDeObtencaoDadosSPED : JalteTia.Persistencia.ConexaoBancoDados.MapeadorAbstrato, IServicoDeObtencaoDadosSPED, JalteTia.Distribuicao.Interfaces.IObjetoRemoto
    {
       

        #region Propriedades

        /// <summary>
        /// Company code pasted into most queries. The "1" default holds only until PrepareContexto
        /// replaces it with the context company or a branch code.
        /// </summary>
        protected string _empresa = "1";
        /// <summary>
        /// Head-office code. ObtenhaRegistro0205 compares it with the grandparent record's position
        /// 2 to decide whether _listaTotal205 is set for PIS/COFINS files.
        /// </summary>
        protected string _empresamatriz = "1";
        public Dictionary<string, bool> execucaoC170 = new Dictionary<string, bool>();
        protected ERegimeIncidencia _regimeIncidencia;
        protected ETipoDocumento _tipoDocumento;
        protected ISPED _sped;
        /// <summary>
        /// Query text shared by many methods. ObtenhaRegistro0150, 0190, 0400, 0450, D100 and the
        /// second pass of 0200 run whatever query is stored here without setting it, so it must
        /// hold the right query before they are called. ObtenhaRegistro0200 itself overwrites it in
        /// its non-PIS/COFINS branch.
        /// </summary>
        protected string strSQL;
        /// <summary>
        /// Query that ObtenhaRegistro0205 runs on its first call. In this class it is assigned only
        /// by ObtenhaRegistro0220, so that method has to run first for 0205 to find it filled.
        /// </summary>
        protected string _strSql0200;
        /// <summary>
        /// Load flag for ObtenhaRegistro0205. Zero means the bulk load has not run yet. Afterwards
        /// it holds the row count, or 1 when no rows came back, so the load never repeats.
        /// </summary>
        protected long _lng0205 = 0;
        /// <summary>
        /// Load flag for ObtenhaRegistro0220 with the same rule: zero until the first call,
        /// non-zero afterwards, even when nothing matched.
        /// </summary>
        protected long _lng0220 = 0;
        protected long _lngC460 = 0;
        protected long _lngC190 = 0;
        protected long _lngC470 = 0;
        protected int _intCaixaEmpresa;
        protected int _intsequencia;
        protected string _dataInicial;
        protected string _dataFinal;
        protected string _tipoPreenchimento;
        protected string _perfil;
        protected string _strVersao;
        protected AproveitamentoCreditoPisCofins AproveitamentoCredito101;
        protected AproveitamentoCreditoPisCofins AproveitamentoCredito201;
        protected string _Naturezapessoajuridica;
        protected int _intInventario;
        protected int _intContabil;
        /// <summary>
        /// Set by ObtenhaRegistro0205 to the loaded 0205 count, but only for a PIS/COFINS file
        /// whose grandparent is the head office; otherwise 0.
        /// </summary>
        public long _listaTotal205 = 0;
        protected long _listaTotal450 = 0;
        protected long _listaTotalC170 = 0;
        protected string c = "";
        protected IDictionary<long, IList> dic = new Dictionary<long, IList>();
        /// <summary>
        /// Cache shared across calls. Keys in use: "0190" holds the unit codes gathered by
        /// ObtenhaRegistro0190. "0220|" plus a product code holds that product's 0220 rows. Product
        /// code plus _empresa marks products with 0205 changes, and a bare product code is written
        /// by ObtenhaRegistro0205Todos.
        /// </summary>
        protected IDictionary<string, IList> dicstring = new Dictionary<string, IList>();
        protected String itemDictodos;
        public string strIdentificadorFilialAtual;
        protected IDictionary<string, IDictionary<long, IList<ArrayList>>> _registrosAnaliticos = new Dictionary<string, IDictionary<long, IList<ArrayList>>>();
        public IList<IdentificadorDadosConexao> IdentificadorFilialProcessado = new List<IdentificadorDadosConexao>();
        public IList<IdentificadorDadosConexao> IdentificadorFilialProcessado0150 = new List<IdentificadorDadosConexao>();
        public IList<IdentificadorDadosConexao> IdentificadorFilialProcessado0190 = new List<IdentificadorDadosConexao>();
        public IList<IdentificadorDadosConexao> IdentificadorFilialProcessado0200 = new List<IdentificadorDadosConexao>();
        public IList<IdentificadorDadosConexao> IdentificadorFilialProcessado0400 = new List<IdentificadorDadosConexao>();
        public IList<IdentificadorDadosConexao> IdentificadorFilialProcessado0450 = new List<IdentificadorDadosConexao>();
        public IList<IdentificadorDadosConexao> IdentificadorFilialProcessadoA010 = new List<IdentificadorDadosConexao>();
        public IList<IdentificadorDadosConexao> IdentificadorFilialProcessadoA100 = new List<IdentificadorDadosConexao>();
        public IList<IdentificadorDadosConexao> IdentificadorFilialProcessadoA110 = new List<IdentificadorDadosConexao>();
        public IList<IdentificadorDadosConexao> IdentificadorFilialProcessadoA170 = new List<IdentificadorDadosConexao>();
        public IList<IdentificadorDadosConexao> IdentificadorFilialProcessadoC110 = new List<IdentificadorDadosConexao>();
        public IList<IdentificadorDadosConexao> IdentificadorFilialProcessadoC170 = new List<IdentificadorDadosConexao>();
        public IList<IdentificadorDadosConexao> IdentificadorFilialProcessadoC381 = new List<IdentificadorDadosConexao>();
        public IList<IdentificadorDadosConexao> IdentificadorFilialProcessadoC385 = new List<IdentificadorDadosConexao>();
        public IList<IdentificadorDadosConexao> IdentificadorFilialProcessadoC400 = new List<IdentificadorDadosConexao>();
        public IList<IdentificadorDadosConexao> IdentificadorFilialProcessadoC405 = new List<IdentificadorDadosConexao>();
        public IList<IdentificadorDadosConexao> IdentificadorFilialProcessadoC481 = new List<IdentificadorDadosConexao>();
        public IList<IdentificadorDadosConexao> IdentificadorFilialProcessadoC485 = new List<IdentificadorDadosConexao>();
        public IList<IdentificadorDadosConexao> IdentificadorFilialProcessadoD010 = new List<IdentificadorDadosConexao>();
        public IList<IdentificadorDadosConexao> IdentificadorFilialProcessadoD101 = new List<IdentificadorDadosConexao>();
        public IList<IdentificadorDadosConexao> IdentificadorFilialProcessadoD105 = new List<IdentificadorDadosConexao>();
        public IList<IdentificadorDadosConexao> IdentificadorFilialProcessadoD100 = new List<IdentificadorDadosConexao>();
        public IList<IdentificadorDadosConexao> IdentificadorFilialProcessadoM110 = new List<IdentificadorDadosConexao>();


        #endregion

        /// <summary>
        /// Builds the single 0000 opening record from the first row of the company query. The
        /// layout code comes from the final date of the period, and the last field is the Id of the
        /// activity branch stored in the context.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0000(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["empresa"], _empresa);
            ICursor lista = base.ObtenhaComando(strSQL).ObtenhaCursor(500);
            // Only one row is read and its result is not checked. Every field below comes from
            // that first row of the company query.
            lista.Proximo();

            List<ArrayList> registros = new List<ArrayList>();
            // Dates and fill type come from the fields set by PrepareContexto, so they keep the
            // yyyy-MM-dd text format built there rather than a value from the query.
            registros.Add(new ArrayList()
                    {
                        "0000",
                        LayoutEFD.ObtenhaCodigo(DateTime.Parse(_dataFinal)),
                        _tipoPreenchimento,
                        _dataInicial,
                        _dataFinal,                        
                        lista.ObtenhaValor("nome"),
                        lista.ObtenhaValor("cgc"),
                        "",
                        lista.ObtenhaValor("estado"),
                        lista.ObtenhaValor("inscricao_estadual"),
                        lista.ObtenhaValor("CodMun"),
                        lista.ObtenhaValor("inscricao_municipal"),
                        "",
                        _perfil,
                        (Contexto.Get(EIdentificadoresContexto.RAMO_ATIVIDADE) as ERamoAtividade).Id
                    }
                );

            lista.Dispose();

            return registros;
        }

        /// <summary>
        /// Emits one "0001" row with indicator "0" for each row the company query returns. No
        /// company row therefore means no opening record for block 0.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["empresa"], _empresa);
            ICursor rdr = base.ObtenhaComando(strSQL).ObtenhaCursor(500);
            List<ArrayList> registros = new List<ArrayList>();

            while (rdr.Proximo())
            {
                registros.Add(new ArrayList()
                    {
                        "0001","0"
                    }
                );
            }

            rdr.Dispose();

            return registros;
        }

        /// <summary>
        /// Copies the address and contact columns of each company row into a 0005 record. The last
        /// field is always left empty.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0005(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["empresa"], _empresa);
            ICursor rdr = base.ObtenhaComando(strSQL).ObtenhaCursor(500);
            List<ArrayList> registros = new List<ArrayList>();

            while (rdr.Proximo())
            {
                registros.Add(new ArrayList()
                    {
                        "0005",
                        rdr.ObtenhaValor("fantasia"),
                        rdr.ObtenhaValor("cep"),
                        rdr.ObtenhaValor("logradouro"),
                        rdr.ObtenhaValor("numero"),
                        rdr.ObtenhaValor("complemento"),
                        rdr.ObtenhaValor("bairro"),
                        rdr.ObtenhaValor("telefone"),
                        rdr.ObtenhaValor("fax"),
                        ""
                    }
                );
            }

            rdr.Dispose();

            return registros;
        }

        /// <summary>
        /// Always returns null instead of a list, so callers of this record get no rows from here.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0015(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return null; 
        }

        /// <summary>
        /// Builds the 0100 record from the accountant data found through the SPED facade, or from
        /// fixed placeholder values when none is found.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> registros = new List<ArrayList>();
            IFachadaRegistrosAvulsosSPED fachada = CriadorFachadaSPED.CrieFachadaRegistrosAvulsosSPED();
            IDadosContabilista dc = fachada.PesquisarRegistro(CriadorConceitosDominioProblema.CrieDadosContabilista(documento.TipoDocumento)) as IDadosContabilista;
            // Positions 1 to 13 of Campos are read, and null values become empty strings. A
            // non-empty Campos therefore needs at least 14 entries, or the indexer fails. Position
            // 0 is never copied.
            if(dc!=null && dc.Campos.Count >0 )
                registros.Add(new ArrayList()
                    {
                        "0100",dc.Campos[1].Valor??"",dc.Campos[2].Valor??"",dc.Campos[3].Valor??"",dc.Campos[4].Valor??"",dc.Campos[5].Valor??"",dc.Campos[6].Valor??"",
                        dc.Campos[7].Valor??"",dc.Campos[8].Valor??"",dc.Campos[9].Valor??"",dc.Campos[10].Valor??"",dc.Campos[11].Valor??"",dc.Campos[12].Valor??"",dc.Campos[13].Valor??""
                    }
                );
            else
                registros.Add(new ArrayList()
                    {
                        "0100",
                        "Padrao",
                        "11111111111",
                        "11111",
                        "11111111111111",
                        "000000000",
                        "Endereco padrao",
                        "111",
                        "Nemhum",
                        "Padrao",
                        "1111111111",
                        "1111111111",
                        "padrao@padrao.combr",
                        "5208707"
                    }
                );
            return registros;
        }

        /// <summary>
        /// Builds 0150 participant records from the query currently in strSQL, keeping the first
        /// row seen for each participant code.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0150(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            ICursor rdr = base.ObtenhaComando(strSQL).ObtenhaCursor(500);
            List<ArrayList> registros = new List<ArrayList>();

            while (rdr.Proximo())
            {
                // Deduplicates on position 1, the code. For example, if the cursor returns code 15
                // twice, only the first row becomes a record, because the second lookup returns
                // index 0 instead of -1.
                if (ObterIndiceRegistro(registros, rdr.ObtenhaString("codigo"), 1) == -1)
                {
                    // The same cgc column feeds both the SpedCNPJ and the SpedCPF wrappers. The
                    // state registration has its dots removed, and a value equal to "ISENTO" after
                    // that becomes an empty field; for example "12.345.678" becomes "12345678".
                    registros.Add(new ArrayList()
                        {
                            "0150",
                            rdr.ObtenhaValor("codigo"),
                            rdr.ObtenhaValor("Nome"),
                            rdr.ObtenhaValor("Cod_pais"),
                            new SpedCNPJ(rdr.ObtenhaValor("cgc").ToString()).ToString(),
                            new SpedCPF(rdr.ObtenhaValor("cgc").ToString()).ToString(),
                            rdr.ObtenhaValor("IE").ToString().Replace(".", "").Equals("ISENTO") ? "" : rdr.ObtenhaValor("IE").ToString().Replace(".",""),
                            rdr.ObtenhaValor("Codmunicipio"),
                            rdr.ObtenhaValor("suframa"),
                            rdr.ObtenhaValor("endereco"),
                            "","",
                            rdr.ObtenhaValor("bairro")
                        }
                    );
                }
            }

            rdr.Dispose();

            return registros;
        }

        /// <summary>
        /// Lists the field changes between the period dates for the participant code at position 1
        /// of the parent record, one 0175 row per change.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0175(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["alteracaocliente"], _dataInicial, _dataFinal, dadoPai.Valor.ObtenhaValor(1));
            ICursor rdr = base.ObtenhaComando(strSQL).ObtenhaCursor(500);
            List<ArrayList> registros = new List<ArrayList>();

            while (rdr.Proximo())
            {
                registros.Add(new ArrayList()
                    {
                        "0175",
                        rdr.ObtenhaValor("data_alteracao"),
                        rdr.ObtenhaValor("codigo_campo"),
                        rdr.ObtenhaValor("valor_anterior")
                    }
                );
            }

            rdr.Dispose();

            return registros;
        }

        /// <summary>
        /// Builds 0190 unit records from the query in strSQL and also stores every unit code under
        /// dicstring["0190"]. ObtenhaRegistro0220 uses that list to filter secondary units, so this
        /// method must run before the first 0220 call.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0190(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> registros = new List<ArrayList>();
            // The list is created only once, so repeated calls keep adding unit codes to the same
            // list.
            if (!dicstring.ContainsKey("0190"))
                dicstring.Add("0190", new ArrayList());
            ICursor rdr = base.ObtenhaComando(strSQL).ObtenhaCursor(500);
            while (rdr.Proximo())
            {
                dicstring["0190"].Add(rdr.ObtenhaValor("unidade"));
                registros.Add(new ArrayList()
                    {
                        "0190",
                        rdr.ObtenhaValor("unidade"),
                        rdr.ObtenhaValor("DescUnidade")
                    }
                );

            }

            rdr.Dispose();

            return registros;
        }

        /// <summary>
        /// Gathers 0200 item records in up to three passes. The first pass uses the DIFAL product
        /// query for the period and company, with no duplicate check. The second uses the query in
        /// strSQL and skips codes already present. For files other than PIS/COFINS, a third pass
        /// adds products moved in the period or held in the last closed inventory.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> registros = new List<ArrayList>();
            string strSQL0200 = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["todosprodutosdifal"], _dataInicial, _dataFinal, _empresa);
            ICursor rdr = base.ObtenhaComando(strSQL0200).ObtenhaCursor(500);

            while (rdr.Proximo())
            {
                registros.Add(new ArrayList()
                    {
                        "0200",
                        rdr.ObtenhaValor("codigo"),
                        rdr.ObtenhaValor("descricao"),
                        "",
                        "",
                        rdr.ObtenhaValor("unidade"),
                        rdr.ObtenhaValor("tipo"),
                        rdr.ObtenhaValor("codificacao_fiscal"),
                        "",
                        "",
                        "",
                        "",
                        ""
                    }
                );
            }

            rdr.Dispose();

            // The second pass reuses strSQL, so the query stored there at call time decides which
            // extra items appear. Items whose code already came from the DIFAL pass keep their
            // DIFAL version.
            rdr = base.ObtenhaComando(strSQL).ObtenhaCursor(500);

            while (rdr.Proximo())
            {
                string strCodigoServico = "";

                // The service list code is formatted with a literal dot before the last two
                // digits. For PIS/COFINS 107 gives "1.07" under the 0\.00 mask; for other files
                // the 00\.00 mask gives "01.07". A code of 1401 gives "14.01" either way.
                if (rdr.ObtenhaString("CodListaServico") != "")
                {
                    if (Contexto.Get(EIdentificadoresContexto.TIPO_SPED).ToString() == "PISCOFINS")
                        strCodigoServico = String.Format("{0:0\\.00}", rdr.ObtenhaLongo("CodListaServico"));
                    else
                        strCodigoServico = String.Format("{0:00\\.00}", rdr.ObtenhaLongo("CodListaServico"));
                }

                // Same first-wins rule on position 1, so a product code is listed once however
                // many passes or rows mention it.
                if (ObterIndiceRegistro(registros, rdr.ObtenhaString("codigo"), 1) == -1)
                {
                    registros.Add(new ArrayList()
                        {
                            "0200",
                            rdr.ObtenhaValor("codigo"),
                            rdr.ObtenhaValor("descricao"),
                            rdr.ObtenhaValor("CodigoBarras"),
                            "",
                            rdr.ObtenhaValor("unidade"),
                            rdr.ObtenhaValor("tipo"),
                            rdr.ObtenhaValor("CodigoNCM").ToString().Replace(".", ""),
                            rdr.ObtenhaValor("CodigoEX"),
                            rdr.ObtenhaValor("CodigoGenero"),
                            strCodigoServico,
                            rdr.ObtenhaValor("AliquotaICMS"),
                            ""
                        }
                    );
                }
            }

            if (Contexto.Get(EIdentificadoresContexto.TIPO_SPED).ToString() != "PISCOFINS")
            {
                rdr.Dispose();
                // Reads the company's CNAE. Only the first three digits are kept, and a code
                // shorter than three characters leaves the value at 0, so the range test below
                // fails for it.
                ICursor sCursor = ObtenhaComando("SELECT codigo_cnae FROM empresa_adicional WHERE id_empresa = " + _empresa).ObtenhaCursor();
                int intCNAE = 0;
                if (sCursor.Proximo() && (sCursor.ObtenhaString("codigo_cnae") ?? "").Length >= 3)
                    intCNAE = int.Parse(sCursor.ObtenhaString("codigo_cnae").Substring(0, 3));
                sCursor.Dispose();

                // The third pass runs only for an industrial activity branch or when the
                // three-digit CNAE lies between 462 and 469. For example, a CNAE of "4631100"
                // gives 463, which passes.
                if (Contexto.Get(EIdentificadoresContexto.RAMO_ATIVIDADE).Equals(ERamoAtividade.INDUSTRIAL) || (intCNAE >= 462 && intCNAE <= 469))
                {
                    // Finds the latest inventory with situacao '2' dated before the period start.
                    // When none exists the code stays "0", so the inventory part of the query
                    // below simply matches no rows.
                    string codigoInventarioAnterior = "0";
                    strSQL = "SELECT INV.pk_inventario ";
                    strSQL += "FROM  tb_inventario AS INV ";
                    strSQL += "WHERE INV.pk_inventario = (SELECT TI.pk_inventario FROM tb_inventario AS TI WHERE TI.fk_empresa = '" + _empresa + "' AND TI.data_inventario < '" + _dataInicial + "' AND TI.situacao = '2' ORDER BY TI.data_inventario DESC LIMIT 1) ";
                    ICursor sqlCurso = ObtenhaComando(strSQL).ObtenhaCursor();
                    if (sqlCurso.Proximo())
                    {
                        codigoInventarioAnterior = sqlCurso.ObtenhaString("pk_inventario");
                    }
                    sqlCurso.Dispose();
                    strSQL = "SELECT PRO.codigo,PRO.descricao, ";
                    strSQL += "       (SELECT codigo_barras FROM codigo_barras WHERE codigo = PRO.codigo LIMIT 1) AS codigobarras, ";
                    strSQL += "       PRO.codigo AS codigoanterior,PRO.unidade, ";
                    strSQL += "       CASE WHEN PRO.servico_produto = 'Serviço' THEN '09' WHEN PRO.industria_revenda = 'R' THEN '00' WHEN PRO.industria_revenda ='P' THEN '08' WHEN PRO.industria_revenda = 'C' THEN '07' WHEN PRO.industria_revenda = 'I' THEN '04' ELSE '99' END AS Tipo, ";
                    strSQL += "       CASE WHEN PRO.codificacao_fiscal = '0' THEN '' ELSE PRO.codificacao_fiscal END AS CodigoNCM,'' AS CodigoEX, ";
                    strSQL += "       PRO.codigo_genero_item AS CodigoGenero,CASE WHEN PRO.codigo_lista_servico IN ('0','99') THEN NULL ELSE PRO.codigo_lista_servico END AS CodListaServico, ";
                    strSQL += "  \t   (SELECT aliquota_do_imposto FROM aliquota WHERE codigo = PRO.aliquota_estadual LIMIT 1) AS AliquotaICMS,PRO.cest ";
                    strSQL += "FROM produto AS PRO ";
                    // The product set is the union of entry, exit and returned note items that
                    // affect stock, finished and consumed industry orders, service order parts,
                    // consumption moves, and stock corrections in the period. Items of the
                    // previous inventory are added too. It is limited to goods whose
                    // industria_revenda is not P or C, and GROUP BY collapses repeated codes.
                    strSQL += "WHERE PRO.codigo IN(SELECT PRO.codigo ";
                    strSQL += "\t\t\t\t\tFROM ";
                    strSQL += "\t\t\t\t\t  (SELECT MNFE.codigo_do_produto AS codigo ";
                    strSQL += "\t\t\t\t\t   FROM movimento_nota_fiscal_entrada AS MNFE ";
                    strSQL += "\t\t\t\t\t   WHERE MNFE.data_de_entrada BETWEEN '" + _dataInicial + "' AND '" + _dataFinal + "' AND MNFE.influencia_estoque <> 'N' ";
                    strSQL += "\t\t\t\t\t   UNION ALL  ";
                    strSQL += "\t\t\t\t\t   SELECT MNFS.codigo_do_produto AS codigo ";
                    strSQL += "\t\t\t\t\t   FROM movimento_nota_fiscal_saida AS MNFS ";
                    strSQL += "\t\t\t\t\t   WHERE MNFS.data_de_emissao BETWEEN '" + _dataInicial + "' AND '" + _dataFinal + "' AND MNFS.influencia_estoque <> 'N' ";
                    strSQL += "\t\t\t\t\t   UNION ALL  ";
                    strSQL += "\t\t\t\t\t   SELECT MNFD.codigo_do_produto AS codigo ";
                    strSQL += "\t\t\t\t\t   FROM movimento_nota_fiscal_devolvida AS MNFD ";
                    strSQL += "\t\t\t\t\t   WHERE MNFD.data_de_emissao BETWEEN '" + _dataInicial + "' AND '" + _dataFinal + "' AND MNFD.influencia_estoque <> 'N' ";
                    strSQL += "\t\t\t\t\t   UNION ALL  ";
                    strSQL += "\t\t\t\t\t   SELECT MI.codigo_produto AS codigo ";
                    strSQL += "\t\t\t\t\t   FROM movimento_industria AS MI ";
                    strSQL += "\t\t\t\t\t   WHERE MI.data_pedido BETWEEN '" + _dataInicial + "' AND '" + _dataFinal + "' AND MI.outros <> '' AND MI.status = 'F' ";
                    strSQL += "\t\t\t\t\t   UNION ALL  ";
                    strSQL += "\t\t\t\t\t   SELECT codigo_mp AS codigo ";
                    strSQL += "\t\t\t\t\t   FROM movimento_industria AS MI ";
                    strSQL += "\t\t\t\t\t   WHERE MI.data_pedido BETWEEN '" + _dataInicial + "' AND '" + _dataFinal + "' AND(MI.quantidade_mp > 0 OR MI.qtd_perda > 0) AND MI.status <> 'C' ";
                    strSQL += "\t\t\t\t\t   UNION ALL  ";
                    strSQL += "\t\t\t\t\t   SELECT cod_item AS codigo ";
                    strSQL += "\t\t\t\t\t   FROM movimento_ordem_servicos AS MOS INNER JOIN movimento_cabecalho_servicos AS MCS ON MOS.numero_servico = MCS.numero_servico ";
                    strSQL += "\t\t\t\t\t   WHERE MCS.data_abertura BETWEEN '" + _dataInicial + "' AND '" + _dataFinal + "' AND MOS.opcao = 'P' AND MOS.status = 'EA' ";
                    strSQL += "\t\t\t\t\t   UNION ALL  ";
                    strSQL += "\t\t\t\t\t   SELECT fk_produto AS codigo ";
                    strSQL += "\t\t\t\t\t   FROM tb_item_movimentacaoconsumo AS MC ";
                    strSQL += "\t\t\t\t\t   INNER JOIN tb_movimentacao_consumo AS MIC ON MIC.pk_movimentacaoconsumo = MC.fk_movimentacaoconsumo ";
                    strSQL += "\t\t\t\t\t   WHERE MIC.data_emissao BETWEEN '" + _dataInicial + "' AND '" + _dataFinal + "' AND MC.quantidade > 0 ";
                    strSQL += "\t\t\t\t\t   UNION ALL  ";
                    strSQL += "\t\t\t\t\t   SELECT codigo ";
                    strSQL += "\t\t\t\t\t   FROM conserta_estoque AS CE ";
                    strSQL += "\t\t\t\t\t   WHERE CE.data_emissao BETWEEN '" + _dataInicial + "' AND '" + _dataFinal + "' ";
                    strSQL += "\t\t\t\t\t   UNION ALL  ";
                    strSQL += "\t\t\t\t\t   SELECT IINV.fk_produto as codigo ";
                    strSQL += "\t\t\t\t\t   FROM tb_item_inventario AS IINV INNER JOIN produto AS PROD ON IINV.fk_produto = PROD.codigo ";
                    strSQL += "\t\t\t\t\t   WHERE IINV.fk_inventario = " + codigoInventarioAnterior + " AND PROD.inativo = '0' AND PROD.industria_revenda not in('P', 'C') ";
                    strSQL += "\t\t\t\t\t  ) AS movimentacoes_produtos ";
                    strSQL += "\t\t\t\t\tINNER JOIN produto AS PRO ON movimentacoes_produtos.codigo = PRO.codigo ";
                    strSQL += "\t\t\t\t\tWHERE PRO.servico_produto = 'Produto' AND PRO.industria_revenda NOT IN('P','C') ";
                    strSQL += "\t\t\t\t\tGROUP BY PRO.codigo) ";
                    rdr = base.ObtenhaComando(strSQL).ObtenhaCursor(500);

                    while (rdr.Proximo())
                    {
                        // Products already listed by the earlier passes are skipped, so this pass
                        // only adds items with no movement in the DIFAL or strSQL results.
                        if (ObterIndiceRegistro(registros, rdr.ObtenhaString("codigo"), 1) == -1)
                        {
                            registros.Add(new ArrayList()
                            {
                                "0200",
                                rdr.ObtenhaValor("codigo"),
                                rdr.ObtenhaValor("descricao"),
                                rdr.ObtenhaValor("CodigoBarras"),
                                "",
                                rdr.ObtenhaValor("unidade"),
                                rdr.ObtenhaValor("tipo"),
                                rdr.ObtenhaValor("CodigoNCM").ToString().Replace(".", ""),
                                rdr.ObtenhaValor("CodigoEX"),
                                rdr.ObtenhaValor("CodigoGenero"),
                                String.IsNullOrEmpty(rdr.ObtenhaValor("CodListaServico").ToString()) ? "" : String.Format("{0:00\\.00}", rdr.ObtenhaLongo("CodListaServico")),
                                rdr.ObtenhaValor("AliquotaICMS"),
                                ""
                            }
                            );
                        }

                    }


                }

                rdr.Dispose();

            }

            return registros;
        }
        
        /// <summary>
        /// Loads every 0205 change for the period and company. The query differs for PIS/COFINS
        /// files, and the product comes from position 2 of the parent. It returns only the number
        /// of rows found.
        /// </summary>
        public long ObtenhaRegistro0205Todos(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            if (_tipoDocumento.Equals(ETipoDocumento.PISCOFINS))
            {
                strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["alteracaoprodutotodospis"], _dataInicial, _dataFinal, dadoPai.Valor.ObtenhaValor(2),_empresa);
            }
            else
            {
                strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["alteracaoprodutotodos"], _dataInicial, _dataFinal, dadoPai.Valor.ObtenhaValor(2),_empresa);
            }
            ICursor rdr = base.ObtenhaComando(strSQL).ObtenhaCursor(500);


            List<ArrayList> registros = new List<ArrayList>();

            while (rdr.Proximo())
            {
                string codigo = rdr.ObtenhaValor("codigo_produto").ToString();

                registros.Add(new ArrayList()
                    {
                        "0205",
                        rdr.ObtenhaValor("descricao"),
                        rdr.ObtenhaValor("data_inicial"),
                        rdr.ObtenhaValor("data_final"),
                        string.Empty
                    }
                );
                // Every code seen is keyed to the same growing list, so the entry marks that the
                // product had a change rather than holding its own rows.
                dicstring[codigo] = registros;
            }

            rdr.Dispose();

            return registros.Count;
        }

        /// <summary>
        /// Returns the 0205 change records of the product at position 2 of the parent. On the first
        /// call it also runs the bulk query in _strSql0200 to learn which products have changes.
        /// </summary>
        public virtual IList<ArrayList> ObtenhaRegistro0205(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            ICursor rdr;
            // The bulk load runs once per instance. Afterwards the flag stays non-zero, so later
            // calls go straight to the per-product lookup.
            if (_lng0205 == 0)
            {
                rdr = base.ObtenhaComando(_strSql0200).ObtenhaCursor(500);

                List<ArrayList> registros = new List<ArrayList>();

                while (rdr.Proximo())
                {
                    string codigo = rdr.ObtenhaValor("codigo_produto").ToString();

                    registros.Add(new ArrayList()
                    {
                        "0205",
                        rdr.ObtenhaValor("descricao"),
                        rdr.ObtenhaValor("data_inicial"),
                        rdr.ObtenhaValor("data_final"),
                        string.Empty
                    }
                    );
                    // The key joins product code and company, for example product 120 in company 3
                    // gives "1203". The lookup below builds the same key, so a product only gets
                    // its own query when the bulk load saw it.
                    dicstring[codigo + _empresa] = registros;
                }

                rdr.Dispose();

                // An empty load still sets the flag to 1. That stops the bulk query from running
                // again for every later product.
                _lng0205 = registros.Count == 0 ? 1 : registros.Count;

                if (_tipoDocumento.Equals(ETipoDocumento.PISCOFINS) && dadoPai.Ancestral.Valor.ObtenhaValor(2) == _empresamatriz)
                    _listaTotal205 = _lng0205;
                else
                    _listaTotal205 = 0;
            }




            List<ArrayList> registros_0 = new List<ArrayList>();
            if (_lng0205 != 0)
            {
                string cod = Convert.ToString(dadoPai.Valor.ObtenhaValor(2));
                // Products absent from the cache return an empty list without querying, which
                // avoids one database round trip per unchanged product.
                if (dicstring.ContainsKey(cod + _empresa))
                {
                    strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["alteracaoproduto"], _dataInicial, _dataFinal, dadoPai.Valor.ObtenhaValor(2),_empresa);

                    ICursor rdr2 = base.ObtenhaComando(strSQL).ObtenhaCursor(500);
                    while (rdr2.Proximo())
                    {
                        registros_0.Add(new ArrayList()
                            {
                                "0205",
                                rdr2.ObtenhaValor("descricao"),
                                rdr2.ObtenhaValor("data_inicial"),
                                rdr2.ObtenhaValor("data_final"),
                                string.Empty
                            }
                        );
                    }

                    rdr2.Dispose();
                }
            }

            return registros_0;

        }

        /// <summary>
        /// Returns the ANP code rows of the product at position 2 of the parent, one 0206 record
        /// per row.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0206(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["buscaDeCodigoANP"], dadoPai.Valor.ObtenhaValor(2));
            ICursor rdr = base.ObtenhaComando(strSQL).ObtenhaCursor(500);
            List<ArrayList> registros = new List<ArrayList>();
            while (rdr.Proximo())
            {                
                registros.Add(new ArrayList(){ "0206", rdr.ObtenhaValor("codigo_anp")});            
            }

            rdr.Dispose();

            return registros;
        }

        /// <summary>
        /// Returns the 0220 conversion records of the product at position 2 of the parent. The
        /// first call loads every secondary unit of the company in the period and files the rows
        /// under "0220|" plus the product code.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0220(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            IList ListaUnidade = null;

            if (_lng0220 == 0)
            {
                // The unit list from ObtenhaRegistro0190 is taken out of the cache and then
                // removed, so it only takes part in this one-time load. If 0190 never ran,
                // ListaUnidade stays null and every unit is rejected.
                if (dicstring.ContainsKey("0190"))
                    ListaUnidade = dicstring["0190"];
                dicstring.Remove("0190");
                _strSql0200 = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["unidadesecundariatodos"], _empresa, _dataInicial, _dataFinal);

                ICursor rdr = base.ObtenhaComando(_strSql0200).ObtenhaCursor(500);

                ArrayList registros = new ArrayList();

                while (rdr.Proximo())
                {
                    // A conversion row is kept only when its unit is one of those listed in 0190.
                    // For example, a product row with unit "CX" is dropped if no 0190 record
                    // declared "CX".
                    if (ListaUnidade != null && ListaUnidade.Contains(rdr.ObtenhaValor("unidade")))
                    {
                        itemDictodos = "0220|" + rdr.ObtenhaValor("codigo_produto").ToString();
                        registros = new ArrayList()
                        {
                            "0220",
                            rdr.ObtenhaValor("unidade"),
                            rdr.ObtenhaValor("fator_conversao")
                        };
                        if (!dicstring.ContainsKey(itemDictodos))
                            dicstring.Add(itemDictodos, new List<ArrayList>() { registros });
                        else
                            dicstring[itemDictodos].Add(registros);

                    }
                }

                rdr.Dispose();

                // Here registros is the last row built, three elements long, or the empty starting
                // list. Either way the flag becomes non-zero, 3 or 1.
                _lng0220 = (registros.Count == 0 ? 1 : registros.Count);
            }
            string codProd = "0220|" + dadoPai.Valor.ObtenhaValor(2);
            IList registrosCod;

            // A product with no conversions gets a new empty list. Otherwise the cached list is
            // returned as it is, so callers share the cached rows.
            if (!dicstring.ContainsKey(codProd))
            {
                List<ArrayList> registrosZero = new List<ArrayList>();
                registrosCod = registrosZero;
            }
            else
                registrosCod = dicstring[codProd];

            return (IList<ArrayList>)registrosCod;
        }

        /// <summary>
        /// Builds 0300 asset records for the period. The asset code joins note number, pk_codigo
        /// and asset key. The main-asset reference joins note number and fk_bem_principal, and
        /// stays empty when there is no main asset.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0300(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["bem_imobilizado"], _dataInicial, _dataFinal);
            ICursor rdr = base.ObtenhaComando(strSQL).ObtenhaCursor(500);

            List<ArrayList> registros = new List<ArrayList>();

            while (rdr.Proximo())
            {
                // The asset key is appended after the record fields. ObtenhaRegistro0305 reads
                // position 8 of its parent value as the asset filter.
                registros.Add(
                    new ArrayList()
                    {
                        "0300",
                        rdr.ObtenhaString("numero_nf") + rdr.ObtenhaString("pk_codigo") + rdr.ObtenhaString("pk_bem_imobilizado"),
                        rdr.ObtenhaValor("tipo_mercadoria"),
                        rdr.ObtenhaValor("nome_do_produto"),
                        (rdr.ObtenhaLongo("fk_bem_principal") > 0 ? rdr.ObtenhaString("numero_nf") + rdr.ObtenhaString("fk_bem_principal") : ""),
                        rdr.ObtenhaValor("conta_contabilidade"),
                        rdr.ObtenhaValor("numero_parcelas"),
                        rdr.ObtenhaString("pk_bem_imobilizado")
                    }
                );
            }
            rdr.Dispose();

            return registros;
        }

        /// <summary>
        /// Returns the cost-centre use records, 0305, for the asset given at position 8 of the
        /// parent value, within the period.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0305(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["utilizacao_bem"], _dataInicial, _dataFinal, dadoPai.Valor.ObtenhaValor(8));
            ICursor rdr = base.ObtenhaComando(strSQL).ObtenhaCursor(500);

            List<ArrayList> registros = new List<ArrayList>();

            while (rdr.Proximo())
            {
                registros.Add(new ArrayList()
                    {
                        "0305",
                        rdr.ObtenhaValor("fk_centro_custo"),
                        rdr.ObtenhaValor("descricao"),
                        rdr.ObtenhaValor("vida_util")
                    });
            }

            rdr.Dispose();

            return registros;
        }

        /// <summary>
        /// Builds 0400 operation-nature records from the query in strSQL. The description is looked
        /// up by code in the operation-nature table of AjudanteTabelaEFD rather than read from the
        /// database.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0400(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            AjudanteTabelasEfd tabelaEfd = new AjudanteTabelasEfd();
            tabelaEfd.Tabela = EnumeradorTabelas.NaturezaDaOperacao;
            ICursor rdr = base.ObtenhaComando(strSQL).ObtenhaCursor(500);
            List<ArrayList> registros = new List<ArrayList>();
            while (rdr.Proximo())
            {
                registros.Add(new ArrayList()
                    {
                        "0400",
                        rdr.ObtenhaValor("codigo"),
                        tabelaEfd.ObtenhaDescricao(rdr.ObtenhaValor("codigo").ToString())
                    }
                );
            }

            rdr.Dispose();

            return registros;
        }

        /// <summary>
        /// Builds 0450 complementary-information records from the query in strSQL. The code is made
        /// by Conversores.ObtenhaCodigoInfoCplt from operation plus sequence, the same helper
        /// ObtenhaRegistroC110 uses with its origin letter and sequence.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0450(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            ICursor rdr = base.ObtenhaComando(strSQL).ObtenhaCursor(500);

            List<ArrayList> registros = new List<ArrayList>();

            while (rdr.Proximo())
            {
                // Rows whose observation is blank after trimming produce no record.
                if (rdr.ObtenhaString("observacoes").Trim() != "")
                {
                    string observacao = rdr.ObtenhaString("observacoes");
                    // Observations longer than 255 characters are cut to their first 254. A
                    // 300-character text becomes 254 characters, while one of exactly 255 stays
                    // whole.
                    if (observacao.Length > 255)
                        observacao = observacao.ToString().Substring(0, 254);
                    registros.Add(new ArrayList()
                        {
                            "0450",
                            Conversores.ObtenhaCodigoInfoCplt(rdr.ObtenhaString("Operacao") + rdr.ObtenhaString("sequencia")),
                            observacao
                        }
                    );
                }
            }

            rdr.Dispose();

            return registros;
        }

        /// <summary>
        /// Adds a fixed DIFAL adjustment-code record for each row of the ICMS sharing count query
        /// whose quantidade is above zero. No such row means no 0460 record.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0460(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            string strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["quantidadecompartilhamentoicms"], _dataInicial, _dataFinal);
            ICursor rdrDifal = ObtenhaComando(strSQL).ObtenhaCursor();
            List<ArrayList> registros = new List<ArrayList>();
            while (rdrDifal.Proximo())
            {
                if (rdrDifal.ObtenhaLongo("quantidade") > 0)
                {
                    registros.Add(new ArrayList()
                    {
                        "0460",
                        "DIFAL",
                        "Diferencial de Aliquota" 
                    }
                    );
                }
            }

            return registros;
        }

        public IList<ArrayList> ObtenhaRegistro0500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return null;
        }

        /// <summary>
        /// Builds 0600 cost-centre records valid at the final date, with the change date written as
        /// dd-MM-yyyy, for example 05-03-2024.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0600(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {

            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["centrocusto"], _dataFinal);
            List<ArrayList> registros = new List<ArrayList>();
            ICursor rdr = ObtenhaComando(strSQL).ObtenhaCursor();
            while (rdr.Proximo())
            {
                registros.Add(new ArrayList()
                {
                   "0600",
                   rdr.ObtenhaData("data_alteracao").ToString("dd-MM-yyyy"),
                   rdr.ObtenhaValor("codigo"),
                   rdr.ObtenhaValor("descricao")
                }
                );

            }

            return registros;
        }

        /// <summary>
        /// Always returns null, so this record gets no rows from here.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0002(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return null;
        }

        /// <summary>
        /// Closes block 0 with its line count plus one. For example, if block 0 holds 57 lines when
        /// this runs, the record carries 58.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro0990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> registros = new List<ArrayList>();
            registros.Add(new ArrayList() { "0990", (1 + documento.ObtenhaBloco("0").NumeroLinhas) });
            return registros;
        }
        
        /// <summary>
        /// Always emits the opening record of block 9 with indicator "0".
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro9001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> registros = new List<ArrayList>();
            registros.Add(new ArrayList() { "9001", "0" });
            return registros;
        }

        public IList<ArrayList> ObtenhaRegistroC001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> registros = new List<ArrayList>();
            registros.Add(new ArrayList() { "C001", "0" }); //0 – Bloco com dados informados.    1 – Bloco vazio.
            return registros;
        }

        //só registro nfce
        public ArrayList Excecao1RegistroC100(ICursor rdr)
        {
            string excecao;
            string complemento = "";
            // Any exception while reading nf_complementacao is treated as no complement, so the
            // purpose field falls back to the status column.
            try
            {
                complemento = rdr.ObtenhaString("nf_complementacao");
            }
            catch (Exception)
            {
                complemento = "";
            }

            // The purpose field follows a fixed rule: no complement uses the status column as it
            // is, "CE" gives "0", and any other complement gives "1".
            if (complemento == "")
            {
                excecao = rdr.ObtenhaString("status");
            }
            else
            {
                if (complemento == "CE")
                {
                    excecao = "0";
                }
                else
                {
                    excecao = "1";
                }
            }
			return new ArrayList()
                        {
                            "C100",
                            excecao,
                            rdr.ObtenhaValor("IndEmitente"),
                            "",
                            rdr.ObtenhaValor("modelo"),
                            rdr.ObtenhaValor("CodSituacao"),
                            rdr.ObtenhaValor("serie").ToString().PadLeft(3, '0'),
                            rdr.ObtenhaValor("NumeroDocFiscal"),
                            rdr.ObtenhaValor("ChaveNFE"),
                            "","","","","","","","","","","","","","","","","","","","",
                            rdr.ObtenhaValor("Operacao"),
                            rdr.ObtenhaValor("sequencia")
                        }
                    ;
        }

        //só registro nfe
        public ArrayList Excecao3RegistroC100(ICursor rdr)
        {
            string excecao;
            string complemento = "";
            try
            {
                complemento = rdr.ObtenhaString("nf_complementacao");
            }
            catch (Exception)
            {
                complemento = "";
            }

            if (complemento == "")
            {
                excecao = rdr.ObtenhaString("status");
            }
            else
            {
                if (complemento == "CE")
                {
                    excecao = "0";
                }
                else
                {
                    excecao = "1";
                }
            }
            return new ArrayList()
                    {
                        "C100",
                        excecao,
                        rdr.ObtenhaValor("IndEmitente"),
                        rdr.ObtenhaValor("CodigoParticipante"),
                        rdr.ObtenhaValor("modelo"),
                        rdr.ObtenhaValor("CodSituacao"),
                        "",
                        rdr.ObtenhaValor("NumeroDocFiscal"),
                        rdr.ObtenhaValor("ChaveNFE"),
                        rdr.ObtenhaValor("DataEmissao"),
                        rdr.ObtenhaValor("DataSaidaEntrada"),
                        "","","","","","","","","","","","","","",

                        rdr.ObtenhaValor("VlrPIS").ToString(),
                        rdr.ObtenhaValor("VlrCOFINS").ToString(),

                        "","",

                        rdr.ObtenhaValor("Operacao"),
                        rdr.ObtenhaValor("sequencia")
                    }
                ;
        }

        //4- NF END fora do estado
        public ArrayList Excecao4RegistroC100(ICursor rdr)
        {
            string excecao;
            string complemento = "";
            try
            {
                complemento = rdr.ObtenhaString("nf_complementacao");
            }
            catch (Exception)
            {
                complemento = "";
            }

            if (complemento == "")
            {
                excecao = rdr.ObtenhaString("status");
            }
            else
            {
                if (complemento == "CE")
                {
                    excecao = "0";
                }
                else
                {
                    excecao = "1";
                }
            }
            return new ArrayList() 
            {
                "C100",
                excecao, 
                rdr.ObtenhaValor("IndEmitente"),
                rdr.ObtenhaValor("CodigoParticipante"),
                rdr.ObtenhaValor("modelo"),
                rdr.ObtenhaValor("CodSituacao"),
                rdr.ObtenhaValor("serie").ToString().PadLeft(3, '0'),
                rdr.ObtenhaValor("NumeroDocFiscal"),
                rdr.ObtenhaValor("ChaveNFE"),
                rdr.ObtenhaValor("DataEmissao"),
                "","","","","","","","","","","","","","","","","","","",
                rdr.ObtenhaValor("Operacao"),
                rdr.ObtenhaValor("sequencia")
            }
                ;
        }

        /// <summary>
        /// Builds the full C100 row. It pads situation and series, maps the freight type, and takes
        /// the ICMS of entries from a sum over their items. Consumer-note sales are blanked where
        /// needed, and PIS, COFINS and IPI are kept only for PIS/COFINS files. Operation and
        /// sequence are appended last, and ObtenhaRegistroC110 and C120 read them back at positions
        /// 30 and 31 of the parent.
        /// </summary>
        public ArrayList DadosRegistroC100(ICursor rdr, bool EhPisCofins)
        {
            string status = rdr.ObtenhaString("CodSituacao");
            object codParticipante = rdr.ObtenhaValor("CodigoParticipante");
            string excecao;
            string Complemento = "";
            // The series is padded to three digits: "1" becomes "001". Consumer-note sales
            // override it with "1" further down.
            string serie = rdr.ObtenhaValor("serie").ToString().PadLeft(3, '0');
            string bcicms = "0";
            string vricms = "0";
            string bcicmsret = "0";
            string vricmsret = "0";
            string ipi="0";
            string pis = "0";
            string cofins = "0";
            string pisst = "0";
            string cofinsst = "0";

            // Freight types 1, 2 and 3 become "0", "1" and "2". Type 4 and any other value,
            // including 0, leave the default "9".
            string strTipoFrete = "9";
            string chNFE = "";
            // The access key is kept only for models 55 and 65 outside entries. Entry notes
            // therefore always carry an empty key field.
            if ((rdr.ObtenhaString("modelo") == "55" || rdr.ObtenhaString("modelo") == "65") && rdr.ObtenhaString("Operacao") != "E")
                chNFE = rdr.ObtenhaString("ChaveNFE");

            switch (rdr.ObtenhaInteiro("TipoFrete"))
            {
                case 1:
                    strTipoFrete = "0";
                    break;
                case 2:
                    strTipoFrete = "1";
                    break;
                case 3:
                    strTipoFrete = "2";
                    break;
                case 4:
                    strTipoFrete = "9";
                    break;
            }

            try
            {
                Complemento = rdr.ObtenhaString("nf_complementacao");
            }
            catch (Exception)
            {
                Complemento = "";
            }

            if (Complemento == "")
            {
                excecao = rdr.ObtenhaString("status");
            }
            else
            {
                if (Complemento == "CE")
                {
                    excecao = "0";
                }
                else
                {
                    excecao = "1";
                }
            }

            // A one-character situation gets a single leading zero, so "2" becomes "02". Longer
            // codes and an empty one-character check pass are left unchanged, and an empty string
            // becomes "0".
            if (status.Length < 2)
                status = string.Format("0{0}", status);

            // For entries the ICMS base and value are summed over the note's item rows with the
            // same sequence, excluding the listed fiscal codes and the rows the aliquota filter
            // rejects. The ICMS-ST fields stay "0".
            if (rdr.ObtenhaString("Operacao") == "E")
            {
                //C199 - Se o ICMS for ST na entrada usar a aliquota de codigo 2 e 3 para o calculo
				//Aditivo 1524 usar aliquota 2 e 3 perante consumidor final e nao retiver o valor.
				ICursor rdrStuff = base.ObtenhaComando("SELECT SUM(base_calculo_icms) AS bc_icms, SUM(valor_icms) AS vr_icms FROM movimento_nota_fiscal_entrada WHERE sequencia = " + rdr.ObtenhaValor("sequencia") + " AND codificacao_fiscal not in('1556','2556', '1557', '2557') AND (codigo_da_aliquota <> 2 or (codificacao_fiscal in('1401','2401') and codigo_da_aliquota = 2))").ObtenhaCursor(500);
                if (rdrStuff.Proximo())
                {
                    // A sum over no matching items reads as an empty string and is written as "0".
                    bcicms = rdrStuff.ObtenhaString("bc_icms") != "" ? rdrStuff.ObtenhaString("bc_icms") : "0";
                    vricms = rdrStuff.ObtenhaString("vr_icms") != "" ? rdrStuff.ObtenhaString("vr_icms") : "0";                    
                    
                }
                rdrStuff.Dispose();
            }
            else
            {
                bcicms = rdr.ObtenhaString("BaseCalcICMS");
                vricms = rdr.ObtenhaString("VlrICMS");
                bcicmsret = rdr.ObtenhaString("BaseCalcSubst");
                vricmsret = rdr.ObtenhaString("VlrICMSSubst");
            }

            // Consumer-note sales, model 65 with operation "S", get series "1", no participant and
            // blank ST, PIS-ST and COFINS-ST fields. IPI, PIS and COFINS come from the row only
            // for PIS/COFINS files and are blank otherwise.
            if (rdr.ObtenhaValor("modelo").ToString() == "65" && rdr.ObtenhaValor("Operacao").ToString() == "S")
            {
                serie = "1";
                codParticipante = "";
                bcicmsret = "";
                vricmsret = "";
                pisst = "";
                cofinsst = "";

                if (EhPisCofins)
                {
                    ipi = rdr.ObtenhaValor("VlrIPI").ToString();
                    pis = rdr.ObtenhaValor("VlrPIS").ToString(); 
                    cofins = rdr.ObtenhaValor("VlrCOFINS").ToString(); 
                }
                else
                {
                    ipi = "";
                    pis = "";
                    cofins = "";
                }
            }
            else
            {
                ipi = rdr.ObtenhaValor("VlrIPI").ToString();
                pis = rdr.ObtenhaValor("VlrPIS").ToString();
                cofins = rdr.ObtenhaValor("VlrCOFINS").ToString();
            }

            // Outros despesas is always "0" here. The last two elements are not register fields
            // but the operation and sequence that child records use to find their note.
            return new ArrayList()
                    {
                        "C100",
                        excecao,
                        rdr.ObtenhaValor("IndEmitente"),
                        codParticipante,
                        rdr.ObtenhaValor("modelo"),
                        status,
                        serie,
                        rdr.ObtenhaValor("NumeroDocFiscal"),
                        chNFE,
                        rdr.ObtenhaValor("DataEmissao"),
                        rdr.ObtenhaValor("DataSaidaEntrada"),
                        rdr.ObtenhaValor("VlrTotalNota"),
                        rdr.ObtenhaValor("TipoPagamento"),
                        rdr.ObtenhaValor("VlrDesconto"),
                        rdr.ObtenhaValor("VlrAbatZFM"),
                        rdr.ObtenhaValor("VlrProdServ"),
                        strTipoFrete,
                        rdr.ObtenhaValor("VlrFrete"),
                        rdr.ObtenhaValor("VlrSeguro"),
                        "0", // outras despesas acessórias
                        bcicms, // base de calculo do icms
                        vricms, // valor do icms
                        bcicmsret, // base de calculo do icms st
                        vricmsret, // valor do icms st
                                   
                        ipi,                    // VL_IPI

                        pis,

                        cofins,
                        pisst,
                        cofinsst,
                        rdr.ObtenhaValor("Operacao"),
                        rdr.ObtenhaValor("sequencia")
                    }
                ;
        }

        /// <summary>
        /// Alternative C100 builder that reads every amount, including other expenses and
        /// PIS/COFINS-ST, straight from the row. It zeroes ICMS-ST for entries and applies the same
        /// situation padding and freight mapping as DadosRegistroC100.
        /// </summary>
        public ArrayList DadosRegistroTareC100(ICursor rdr)
        {
            string strFinalidade = "";
            string strTipoFrete = "9";
            string status = rdr.ObtenhaString("CodSituacao");
            if (status.Length < 2)
            {
                status = string.Format("0{0}", status);
            }

            // Unlike the other builders this one does not catch a failing read, but it does treat
            // both a null and an empty complement as no complement.
            if (rdr.ObtenhaString("nf_complementacao") == null || rdr.ObtenhaString("nf_complementacao") == "")
            {
                strFinalidade = rdr.ObtenhaString("status");
            }
            else
            {
                if (rdr.ObtenhaString("nf_complementacao") == "CE")
                {
                    strFinalidade = "0";
                }
                else
                {
                    strFinalidade = "1";
                }
            }

            switch (rdr.ObtenhaInteiro("TipoFrete"))
            {
                case 1:
                    strTipoFrete = "0";
                    break;
                case 2:
                    strTipoFrete = "1";
                    break;
                case 3:
                    strTipoFrete = "2";
                    break;
                case 4:
                    strTipoFrete = "9";
                    break;
            }

            return new ArrayList()
                    {
                        "C100",
                        strFinalidade,            // COD_FINALIDADE
                        rdr.ObtenhaValor("IndEmitente"),
                        rdr.ObtenhaValor("CodigoParticipante"),
                        rdr.ObtenhaValor("modelo"),
                        status,                // COD_SIT
                        rdr.ObtenhaValor("serie").ToString().PadLeft(3, '0'),
                        rdr.ObtenhaValor("NumeroDocFiscal"),
                        rdr.ObtenhaValor("ChaveNFE"),
                        rdr.ObtenhaValor("DataEmissao"),
                        rdr.ObtenhaValor("DataSaidaEntrada"),
                        rdr.ObtenhaValor("VlrTotalNota"),
                        rdr.ObtenhaValor("TipoPagamento"),
                        rdr.ObtenhaValor("VlrDesconto"),
                        rdr.ObtenhaValor("VlrAbatZFM"),
                        rdr.ObtenhaValor("VlrProdServ"),
                        strTipoFrete,            // IND_FRT   
                        rdr.ObtenhaValor("VlrFrete"),
                        rdr.ObtenhaValor("VlrSeguro"),
                        rdr.ObtenhaValor("VlrOutras"),
                        rdr.ObtenhaValor("BaseCalcICMS"),
                        rdr.ObtenhaValor("VlrICMS"),
                        rdr.ObtenhaString("Operacao") != "E" ? rdr.ObtenhaValor("BaseCalcSubst") : 0,
                        rdr.ObtenhaString("Operacao") != "E" ? rdr.ObtenhaValor("VlrICMSSubst") : 0,
                        rdr.ObtenhaValor("VlrIPI"),
                        rdr.ObtenhaValor("VlrPIS"),
                        rdr.ObtenhaValor("VlrCOFINS"),
                        rdr.ObtenhaValor("VlrPISSubst"),
                        rdr.ObtenhaValor("VlrCOFINSSubst"),
                        rdr.ObtenhaValor("Operacao"),
                        rdr.ObtenhaValor("sequencia")
                    }
                ;
        }

        /// <summary>
        /// Builds C110 complementary-information references for the parent note. It returns nothing
        /// for returns ("DV") and otherwise picks the header table from the operation at position
        /// 30 and the note from position 31.
        /// </summary>
        public  IList<ArrayList> ObtenhaRegistroC110(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> registros = new List<ArrayList>();
            
            if (! dadoPai.Valor.ObtenhaValor(30).Equals("DV"))
            {
                string tabelaDeOrigem;
                string origem;
                // "S" and "E" select the exit and entry header tables, and any other value uses
                // the cancelled-notes table with origin "C".
                switch (dadoPai.Valor.ObtenhaValor(30))
                {
                    case "S":
                        tabelaDeOrigem = "movimento_cabecalho_nota_fiscal_saida";
                        origem = "S";
                        break;
                    case "E":
                        tabelaDeOrigem = "movimento_cabecalho_nota_fiscal_entrada";
                        origem = "E";
                        break;
                    case "DV":
                        tabelaDeOrigem = "";
                        origem = "D";
                        break;
                    default: //Cancelada
                        tabelaDeOrigem = "movimento_cabecalho_nota_fiscal_cancelada";
                        origem = "C";
                        break;
                }

                strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["informacaocomplementar_nf"], tabelaDeOrigem, _empresa, dadoPai.Valor.ObtenhaValor(31));

                ICursor rdr = base.ObtenhaComando(strSQL).ObtenhaCursor(500);

                while (rdr.Proximo())
                {
                    // The code is origin letter plus sequence passed through
                    // ObtenhaCodigoInfoCplt, the same helper ObtenhaRegistro0450 uses with
                    // operation plus sequence. A note's C110 therefore points at the matching 0450
                    // code when both build the same text.
                    registros.Add(new ArrayList()
                        {
                            "C110",
                            Conversores.ObtenhaCodigoInfoCplt(origem + rdr.ObtenhaValor("sequencia")),
                            ""
                        }
                    );
                }
                rdr.Dispose();
            }
            return registros;
        }

        //Registro para Nota de Importação
        public IList<ArrayList> ObtenhaRegistroC120(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> registros = new List<ArrayList>();

            if (dadoPai.Valor.ObtenhaValor(30).Equals("E"))
            {
                strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["operacoesimportacao"],_empresa, dadoPai.Valor.ObtenhaValor(31));

                ICursor rdr = base.ObtenhaComando(strSQL).ObtenhaCursor(500);

                while (rdr.Proximo())
                {
                    registros.Add(new ArrayList(){
                        "C120",
                        "0",
                        rdr.ObtenhaValor("NroDocumento"),
                        rdr.ObtenhaValor("VlrPIS"),
                        rdr.ObtenhaValor("VlrCOFINS"),
                        ""
                    });
                                               
                }
                rdr.Dispose();
            }

            return registros;
        }

        /// <summary>
        /// Always returns a new empty list.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroC170(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new List<ArrayList>();
        }

        /// <summary>
        /// Always returns a new empty list.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroC175(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new List<ArrayList>();
        }

        /// <summary>
        /// Lists the fiscal printers of the company in the period. Version "2" uses the
        /// equipamentoecf query and any other version uses the v11 query.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroC400(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            if (_strVersao.Equals("2"))//SE VERSÃO 2
            {
                strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["equipamentoecf"];
            }
            else
            {
                strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["equipamentoecfv11"];
            }
            strSQL = string.Format(strSQL, _empresa, _dataInicial, _dataFinal);
            ICursor rdr = base.ObtenhaComando(strSQL).ObtenhaCursor(500);
            List<ArrayList> registros = new List<ArrayList>();
            while (rdr.Proximo())
            {
                // The printer number must parse as a long; a non-numeric EcfCaixa throws a
                // FormatException and stops the record.
                long Caixa = long.Parse(rdr.ObtenhaValor("EcfCaixa").ToString()); 
                
                
                ArrayList itens = new ArrayList()
                        {
                            "C400",
                            rdr.ObtenhaValor("CodModelo"),
                            rdr.ObtenhaValor("EcfModelo"),
                            rdr.ObtenhaValor("EcfFab"),
                            rdr.ObtenhaValor("EcfCaixa"),
                            rdr.ObtenhaValor("IdImpressora")
                        };
                    
                    registros.Add(itens);
            }

            rdr.Dispose();

            return registros;
        }

        /// <summary>
        /// Lists the Z reductions of the period for the printer given at position 6 of the parent,
        /// choosing the query by version as ObtenhaRegistroC400 does. It also resets the sequence
        /// counter and stores the printer number.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroC405(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            _intsequencia = 1;
            // int.Parse throws when position 6 of the parent is empty or not a whole number, so a
            // C400 without a printer number stops here.
            _intCaixaEmpresa = int.Parse(dadoPai.Valor.ObtenhaValor(6));//COO data inicial
            if (_strVersao.Equals("2"))//SE VERSÃO 2
            {
                strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["reducaoz"];
            }
            else
            {
                strSQL = QueriesObtencaoDadosSPEDFiscal.Queries["reducaozv11"];
            }
            strSQL = string.Format(strSQL, _empresa, _dataInicial, _dataFinal, dadoPai.Valor.ObtenhaValor(6));
            ICursor rdr = base.ObtenhaComando(strSQL).ObtenhaCursor(500);

            List<ArrayList> registros = new List<ArrayList>();

            while (rdr.Proximo())
            {
                registros.Add(new ArrayList()
                {
                   "C405",
                   rdr.ObtenhaValor("DataDocumento"),
                   rdr.ObtenhaValor("CRO"),
                   rdr.ObtenhaValor("CRZ"),
                   rdr.ObtenhaValor("NumCOOFinal"),
                   rdr.ObtenhaValor("GTFinal"),
                   rdr.ObtenhaValor("VendaBruta")
                }
                );
            }

            rdr.Dispose();

            return registros;
        }

        /// <summary>
        /// Closes block C with its line count plus one. For example, 120 lines when this runs give
        /// 121.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroC990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> registros = new List<ArrayList>();

            registros.Add(new ArrayList()
                {
                    "C990",
                    (1 + documento.ObtenhaBloco("C").NumeroLinhas)
                }
            );

            return registros;
        }

        // BLOCO D
        public IList<ArrayList> ObtenhaRegistroD001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> registros = new List<ArrayList>();

            registros.Add(new ArrayList() { "D001", "1" });

            return registros;
        }

        /// <summary>
        /// Builds D100 transport-document records from the query in strSQL, keeping only the listed
        /// models. ICMS files get the origin and destination municipalities. Other files get a
        /// default freight account when the row has none.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroD100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            ICursor rdr = base.ObtenhaComando(strSQL).ObtenhaCursor(500);

            List<string> listaModelos = new List<string>() { "07", "08", "8B", "09", "10", "11", "26", "27", "57" };

            // For ICMS files, position 2 of the parent value is set to "0" when the cursor has a
            // row and "1" when it is empty. This check has to come before the loop, because
            // Proximo moves past the rows.
            if (_tipoDocumento.Equals(ETipoDocumento.ICMS))
                dadoPai.Valor.AtribuaValor(2, rdr.ExisteProximo() ? "0" : "1"); // existencia de dados

            List<ArrayList> registros = new List<ArrayList>();

            if (_tipoDocumento.Equals(ETipoDocumento.ICMS))
            {
                while (rdr.Proximo())
                {
                    if (listaModelos.Contains(rdr.ObtenhaString("Modelo")))
                    {
                        registros.Add(new ArrayList(){"D100",
                            rdr.ObtenhaValor("IndOperacao"),
                            rdr.ObtenhaValor("IndEmitente"),
                            rdr.ObtenhaValor("CodigoParticipante"),
                            rdr.ObtenhaValor("Modelo"),
                            rdr.ObtenhaValor("CodSituacao"),
                            rdr.ObtenhaValor("Serie"),
                            "",//SUB SERIE
                            rdr.ObtenhaValor("NumeroDocFiscal"),
                            rdr.ObtenhaValor("ChaveCTe"),
                            rdr.ObtenhaValor("DataEmissao"),
                            rdr.ObtenhaValor("DataAquisicao"),
                            "",//COD CANCELAMENTO
                            "",//FRETE
                            rdr.ObtenhaValor("VlrDocumento"),
                            "",//COD PARTICIPANTE
                            rdr.ObtenhaValor("IndFrete"),
                            rdr.ObtenhaValor("VlrPrestServico"),
                            rdr.ObtenhaValor("BaseCalcICMS"),
                            rdr.ObtenhaValor("VlrICMS"),
                            rdr.ObtenhaValor("vlNaoTributado"),
                            "",//CUSTOS ADC
                            rdr.ObtenhaValor("ContaContabil"),
                            rdr.ObtenhaValor("municipio_ori"),
                            rdr.ObtenhaValor("municipio_dest"),
                            rdr.ObtenhaValor("Sequencia")
                        });
                    }
                }
            }
            else
            {
                while (rdr.Proximo())
                {
                    if (listaModelos.Contains(rdr.ObtenhaString("Modelo")))
                    {
                        string strContaPadrao;
                        // An empty account is replaced by the freight default from
                        // ObterContaPadrao("F"), which itself may return an empty string when no
                        // account is configured.
                        if (rdr.ObtenhaString("ContaContabil") == "")
                            strContaPadrao = ObterContaPadrao("F");
                        else
                            strContaPadrao = rdr.ObtenhaString("ContaContabil");
                        registros.Add(new ArrayList(){"D100",
                            rdr.ObtenhaValor("IndOperacao"),
                            rdr.ObtenhaValor("IndEmitente"),
                            rdr.ObtenhaValor("CodigoParticipante"),
                            rdr.ObtenhaValor("Modelo"),
                            rdr.ObtenhaValor("CodSituacao"),
                            rdr.ObtenhaValor("Serie"),
                            "",//SUB SERIE
                            rdr.ObtenhaValor("NumeroDocFiscal"),
                            rdr.ObtenhaValor("ChaveCTe"),
                            rdr.ObtenhaValor("DataEmissao"),
                            rdr.ObtenhaValor("DataAquisicao"),
                            "",//COD CANCELAMENTO
                            "",//FRETE
                            rdr.ObtenhaValor("VlrDocumento"),
                            "",//COD PARTICIPANTE
                            rdr.ObtenhaValor("IndFrete"),
                            rdr.ObtenhaValor("VlrPrestServico"),
                            rdr.ObtenhaValor("BaseCalcICMS"),
                            rdr.ObtenhaValor("VlrICMS"),
                            rdr.ObtenhaValor("vlNaoTributado"),
                            "",//CUSTOS ADC
                            strContaPadrao,
                            rdr.ObtenhaValor("Sequencia")
                        });
                    }
                }
            }
            rdr.Dispose();

            return registros;
        }

        /// <summary>
        /// Returns the ledger account configured in dados_impressora for a movement type: "S",
        /// "DV", "E" and "F" pick their own columns, and anything else uses the cancellation
        /// account. Only the first row counts, and no row gives an empty string.
        /// </summary>
        private string ObterContaPadrao(string tipoMovimento)
        {
            ICursor rdr;
            string returnValue = "";
            switch (tipoMovimento)
            {
                case "S":
                    rdr = ObtenhaComando("SELECT conta_contabilidade FROM dados_impressora AS DI INNER JOIN plano_conta AS PC ON DI.conta_prazo_dre = PC.conta_reduzida").ObtenhaCursor();
                    break;
                case "DV":
                    rdr = ObtenhaComando("SELECT  conta_contabilidade FROM dados_impressora AS DI INNER JOIN plano_conta AS PC ON DI.conta_devolucao_dre = PC.conta_reduzida").ObtenhaCursor();
                    break;
                case "E":
                    rdr = ObtenhaComando("SELECT conta_contabilidade FROM dados_impressora AS DI INNER JOIN plano_conta AS PC ON DI.conta_compras = PC.conta_reduzida").ObtenhaCursor();
                    break;
                case "F":
                    rdr = ObtenhaComando("SELECT conta_contabilidade FROM dados_impressora AS DI INNER JOIN plano_conta AS PC ON DI.conta_conhecimento_frete = PC.conta_reduzida").ObtenhaCursor();
                    break;
                default: //Cancelada
                    rdr = ObtenhaComando("SELECT conta_contabilidade FROM dados_impressora AS DI INNER JOIN plano_conta AS PC ON DI.conta_cancelamento = cast(PC.conta_reduzida as varchar)").ObtenhaCursor();
                    break;
            }

            if (rdr.Proximo())
                returnValue = rdr.ObtenhaString("conta_contabilidade");
            rdr.Dispose();
            return returnValue;
        }

        /// <summary>
        /// Always returns an empty list.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroD101(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> registros = new List<ArrayList>();

            return registros;
        }

        /// <summary>
        /// Closes block D with its line count plus one.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroD990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> registros = new List<ArrayList>();

            registros.Add(new ArrayList()
                {
                    "D990",
                    (1 + documento.ObtenhaBloco("D").NumeroLinhas)
                }
            );

            return registros;
        }
        
        // BLOCO 9
        private IList<ArrayList> ObtenhaDadosRegistrosFilhos(IRegistro registro)
        {
            IList<ArrayList> registros = new List<ArrayList>();

            if (registro.Descendentes != null && registro.Descendentes.Count > 0)
            {
                foreach (IRegistro descendente in registro.Descendentes)
                {
                    if (descendente.NumeroLinhas > 0)
                        registros.Add(new ArrayList(){
                        "9900",
                        descendente.Identificador,
                        descendente.NumeroLinhas
                    }
                    );

                    // The child results are concatenated after the descendant's own entry, so a
                    // descendant with no lines still has its children counted.
                    registros = registros.Concat(ObtenhaDadosRegistrosFilhos(descendente)).ToList();
                }
            }

            return registros;
        }

        /// <summary>
        /// Builds the 9900 count records for every record with lines in every block, top-level
        /// records followed by their descendants. Blocks are visited in document order.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro9900(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> registros = new List<ArrayList>();
            foreach (IBloco blocoLoop in documento.Blocos)
            {
                foreach (IRegistro el in blocoLoop.Registros)
                {
                    if (el.NumeroLinhas > 0)
                        registros.Add(new ArrayList(){
                        "9900",
                        el.Identificador,
                        el.NumeroLinhas
                    }
                    );

                    registros = registros.Concat(ObtenhaDadosRegistrosFilhos(el)).ToList();
                }
                
                // When block 9 is reached, three entries are appended: one for this record itself,
                // 9990 and 9999. The count for this record is the rows collected so far plus those
                // three; with 40 rows collected it is 43. Blocks after block 9 would not be
                // included in that count.
                if (blocoLoop.Identificador.Equals("9"))
                {
                    registros.Add(new ArrayList() { "9900", registro.Identificador, 3 + registros.Count });
                    registros.Add(new ArrayList() { "9900", "9990", 1 });
                    registros.Add(new ArrayList() { "9900", "9999", 1 });
                }
            }
            return registros;
        }

        /// <summary>
        /// Closes block 9 with its current line count plus two. For example, 45 lines give 47.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro9990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> registros = new List<ArrayList>();
            registros.Add(new ArrayList() { "9990", (2 + documento.ObtenhaBloco("9").NumeroLinhas) });
            return registros;
        }

        /// <summary>
        /// Totals the lines of all blocks and adds one. For example, blocks of 60, 121, 3 and 47
        /// lines give 232.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro9999(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            int totalRegistros = documento.Blocos.Select(bl => bl.NumeroLinhas).Sum();
            List<ArrayList> registros = new List<ArrayList>();
            registros.Add(new ArrayList() { "9999", (1 + totalRegistros) });
            return registros;
        }

        /// <summary>
        /// Linear search comparing the text of field campoIdentificador of each row with codigo. It
        /// returns the first matching index or -1. Each call scans the list from the start, so its
        /// cost grows with the number of rows already added.
        /// </summary>
        public long ObterIndiceRegistro(IList<ArrayList> registros, string codigo, int campoIdentificador)
        {
            int i = 0;
            foreach (ArrayList arr in registros)
            {
                if (arr[campoIdentificador].ToString() == codigo)
                {
                    return i;
                }

                i++;
            }

            return -1;
        }

        /// <summary>
        /// Reads the branch registration on the current connection and returns the CodEst of the
        /// last row. With no rows it returns null.
        /// </summary>
        public string ObtenhaCodigoEmpresaFilial()
        {
            string strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["cadastroestabelecimentofilial"]);
            string CodEst = null;
            ICursor sqlEmpresaFilial = base.ObtenhaComando(strSQL).ObtenhaCursor(1500);
            while (sqlEmpresaFilial.Proximo())
            {
                CodEst = sqlEmpresaFilial.ObtenhaValor("CodEst").ToString();
            }
            sqlEmpresaFilial.Dispose();
            return CodEst;
        }

        /// <summary>
        /// Copies the run settings from the context into the fields that every builder uses:
        /// period, fill type, profile, document type, company, regime, version, nature and the
        /// inventory and accounting switches. It also chooses the connection or branch code for the
        /// file type.
        /// </summary>
        public void PrepareContexto()
        {
            // Dates are turned into yyyy-MM-dd text because the queries paste them straight
            // between quotes.
            _dataInicial = ((DateTime)Contexto.Get(EIdentificadoresContexto.DATA_INICIAL)).ToString("yyyy-MM-dd");
            _dataFinal = ((DateTime)Contexto.Get(EIdentificadoresContexto.DATA_FINAL)).ToString("yyyy-MM-dd");
            _tipoPreenchimento = (string)Contexto.Get(EIdentificadoresContexto.TIPO_REMESSA);
            _perfil = (string)Contexto.Get(EIdentificadoresContexto.PERFIL);
            _sped = Contexto.Get(EIdentificadoresContexto.OBJETO_SPED) as ISPED;
            _tipoDocumento = (ETipoDocumento)Contexto.Get(EIdentificadoresContexto.TIPO_SPED);
            // The static LayoutEFD.TipoDocumento is set here, so ObtenhaRegistro0000 gets the
            // layout code for this document type only after this runs.
            LayoutEFD.TipoDocumento = _tipoDocumento;
            
            if (_tipoDocumento.Equals(ETipoDocumento.PISCOFINS))
            {
                _empresa = (Contexto.Get(EIdentificadoresContexto.EMPRESA) as DradaRix.PrototipoCriador.Interfaces.DominioProblema.IEmpresa).Codigo.ToString();
                // The head office is recorded before any branch code replaces _empresa.
                _empresamatriz = _empresa;
                if (Contexto.Get(EIdentificadoresContexto.CNX_FILIAIS) != null)
                {
                    foreach (IdentificadorDadosConexao idc in (System.Collections.Generic.IList<IdentificadorDadosConexao>)Contexto.Get(EIdentificadoresContexto.CNX_FILIAIS))
                    {
                        _empresa = (Contexto.Get(EIdentificadoresContexto.EMPRESA) as DradaRix.PrototipoCriador.Interfaces.DominioProblema.IEmpresa).Codigo.ToString();
                    }
                }
            }
            else
            {
                _empresa = (Contexto.Get(EIdentificadoresContexto.EMPRESA) as DradaRix.PrototipoCriador.Interfaces.DominioProblema.IEmpresa).Codigo.ToString();
            }
            
            _regimeIncidencia = (ERegimeIncidencia)Contexto.Get(EIdentificadoresContexto.REGIME);
            _strVersao = (string)Contexto.Get(EIdentificadoresContexto.VERSAO);
            _Naturezapessoajuridica = (string)Contexto.Get(EIdentificadoresContexto.NATUREZA);
            // These are unboxing casts: a missing context entry or one of another type throws
            // instead of falling back to a default.
            _intInventario = (int)Contexto.Get(EIdentificadoresContexto.GERAR_INVENTARIO);
            _intContabil = (int)Contexto.Get(EIdentificadoresContexto.GERAR_CONTABILIDADE);

            // ICMS files always switch the module's main connection to the head-office connection.
            if (_tipoDocumento.Equals(ETipoDocumento.ICMS))
            {
                GerenteContexto.Instancia.DefinaConexaoPrincipalModulo(GerenteContexto.Instancia.ObtenhaContextoModuloSessao(), Contexto.Get(EIdentificadoresContexto.CNX_MATRIZ) as IdentificadorDadosConexao);
            }
            else
            {
                if (Contexto.Get(EIdentificadoresContexto.CNX_FILIAIS) != null)
                {
                    foreach (IdentificadorDadosConexao idf in (System.Collections.Generic.IList<IdentificadorDadosConexao>)Contexto.Get(EIdentificadoresContexto.CNX_FILIAIS))
                    {
                        // For each branch connection, an active one sets _empresa from
                        // ObtenhaCodigoEmpresaFilial and an inactive one switches the main
                        // connection back to the head office. When several branches are listed,
                        // the last one handled decides the final state.
                        if (idf.Ativa)
                        {
                            _empresa = ObtenhaCodigoEmpresaFilial();
                        }
                        else
                        {
                            GerenteContexto.Instancia.DefinaConexaoPrincipalModulo(GerenteContexto.Instancia.ObtenhaContextoModuloSessao(), Contexto.Get(EIdentificadoresContexto.CNX_MATRIZ) as IdentificadorDadosConexao);
                        }
                    }
                }

            }
            
        }

        /// <summary>
        /// Runs PrepareContexto from the base mapper's iniciar hook. The builders above depend on
        /// the fields filled there, so iniciar must run before any ObtenhaRegistro call.
        /// </summary>
        protected override void iniciar()
        {
            PrepareContexto();
        }
    }
}
