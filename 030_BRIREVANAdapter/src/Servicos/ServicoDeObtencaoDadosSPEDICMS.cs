/*
 * Builds the data rows for the registers of an ICMS SPED fiscal file: 0150, 0190, 0200, 0400,
 * 0450, 0500, 0002, B001, B990 and the C100 family. Many methods pick a query template and fill it
 * with the period dates and company held in inherited fields. They leave the result in the shared
 * strSQL field and then call the base-class method of the same name. Other methods run their own
 * query through an ObtenhaComando cursor, or return fixed rows. Each row is an ArrayList whose
 * first element is the register code. Child registers read the parent row through dadoPai, and the
 * instance keeps totals across calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Distribuicao.Interfaces;
using SPED.PrototipoCriador.Interfaces.Fachada;
using BRIREVAN.InterfacesNegocio;
using BRIREVAN.Uteis;
using BRIREVAN.Utilidades;
using SPED.PrototipoCriador.Uteis;
using SPED.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Anotadores.Criacao;

namespace BRIREVAN.Adapter.Servicos
{
    [Singleton, InterfaceReferencia(typeof(IServicoDeObtencaoDadosSPEDICMS))]
    public partial class ServicoDeObtencaoDadosSPEDICMS : ServicoDeObtencaoDadosSPED, IServicoDeObtencaoDadosSPEDICMS
    {
        #region Variáveis

        /// <summary>
        /// Running sum of icmsOrigem, added to by ObtenhaRegistroC101 for each row whose
        /// icmsDestino is above 0. Nothing in this class resets it, so it grows across every C100
        /// parent handled by the same instance.
        /// </summary>
        protected double vl_icms_uf_rem_total = 0;
        /// <summary>
        /// Inventory reference year, set by ObtenhaRegistro0190 and ObtenhaRegistro0200. It is the
        /// final date's year minus one, unless the initial month is "12". For example, a period
        /// from "2023-05-01" to "2023-05-31" gives "2022", while one starting "2023-12-01" gives
        /// "2023".
        /// </summary>
        protected string _wdataanoinventario;
        protected IDictionary<long, IList<ArrayList>> _dicionarioCaixaEcf = new Dictionary<long, IList<ArrayList>>();
        protected IDictionary<long, IList<ArrayList>> _dicionarioAnaliticoC190 = new Dictionary<long, IList<ArrayList>>();
        protected IDictionary<long, IList<ArrayList>> _dicionarioAnaliticoC190Dv = new Dictionary<long, IList<ArrayList>>();
        protected IDictionary<long, IList<ArrayList>> _dicionarioAnaliticoC190E = new Dictionary<long, IList<ArrayList>>();
        protected IDictionary<long, IList<ArrayList>> _dicionarioAnaliticoC190C = new Dictionary<long, IList<ArrayList>>();

        //Registro E100
        protected IDictionary<TotalizadoresBlocoE, double> totalizadoresBlocoE = new Dictionary<TotalizadoresBlocoE, double>();

        //Registro E510
        protected IDictionary<IdentificadorItemE510, ValorItemE510> totalizadoresBlocoE510 = new Dictionary<IdentificadorItemE510, ValorItemE510>();

        //Registro C197
        protected double total_c197 = 0;
        protected int sequencia_g140 = 1;

        /// <summary>
        /// Maps a three-character key to a query-template name for ObtenhaRegistro0200. The first
        /// character is "1" when the period starts in February, the second when accounting
        /// generation is on, and the third when inventory generation is on. All eight combinations
        /// of "0"/"1" are present, so that lookup cannot miss.
        /// </summary>
        private IDictionary<string, string> strqry = new Dictionary<string, string>()
        {
            {"111", "produtoinventarioativofixo" },
            {"110", "produtoinventarioativofixo"},
            {"101", "produtoinventario"},
            {"100", "produtoinventario"},
            {"000", "produto"},
            {"010", "produtoativofixo"},
            {"001", "produtoinventario"},
            {"011", "produtoinventarioativofixo"},
        };
        #endregion

        /// <summary>
        /// Seeds the block E totals at construction, so that AcumuleTotalizador can use += on them
        /// straight away.
        /// </summary>
        public ServicoDeObtencaoDadosSPEDICMS()
        {
            IniciarDicionarioTotalizadoresBlocoE();
        }

        /// <summary>
        /// Sets the four debit/credit totals, for ICMS and IPI, to 0. Dictionary.Add throws on a
        /// duplicate key, so this must run only once per instance, as the constructor does.
        /// </summary>
        private void IniciarDicionarioTotalizadoresBlocoE()
        {
            this.totalizadoresBlocoE.Add(TotalizadoresBlocoE.VlrTotalDebitos, 0);
            this.totalizadoresBlocoE.Add(TotalizadoresBlocoE.VlrTotalCreditos, 0);
            this.totalizadoresBlocoE.Add(TotalizadoresBlocoE.VlrTotalDebitosIPI, 0);
            this.totalizadoresBlocoE.Add(TotalizadoresBlocoE.VlrTotalCreditosIPI, 0);
        }

        /// <summary>
        /// Adds valor to the chosen total through the indexer. Only the four keys seeded in the
        /// constructor exist, so any other identifier throws KeyNotFoundException. It returns true
        /// after every successful add, which lets calls sit inside boolean expressions.
        /// </summary>
        protected bool AcumuleTotalizador(TotalizadoresBlocoE identificador, double valor)
        {
            this.totalizadoresBlocoE[identificador] += valor;
            return true;
        }

        #region Metodos

        /// <summary>
        /// Obtem o registro 0150 do sped
        /// </summary>
        /// <param name="documento"></param>
        /// <param name="bloco"></param>
        /// <param name="registro"></param>
        /// <param name="dadoPai"></param>
        /// <returns>Registro 0150 perenche </returns>
        public IList<ArrayList> ObtenhaRegistro0150(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Uses the "cliente" template when the accounting flag in the context equals 0, and
            // "clienteAtivoFixo" otherwise.
            string strControleSelect = Contexto.Get(EIdentificadoresContexto.GERAR_CONTABILIDADE).Equals(0)
                ? "cliente"
                : "clienteAtivoFixo";

            // Fills placeholders {0} to {3} with the start date, end date, company and the default
            // grouping setting. The base call that follows works on strSQL as set here.
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries[strControleSelect], _dataInicial, _dataFinal, _empresa, _sped.AgrupamentoPadraoVariosRegistros);

            return base.ObtenhaRegistro0150(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Obtem o registro 0190 do sped
        /// </summary>
        /// <param name="documento"></param>
        /// <param name="bloco"></param>
        /// <param name="registro"></param>
        /// <param name="dadoPai"></param>
        /// <returns>Registro 0190 perenche </returns>
        public IList<ArrayList> ObtenhaRegistro0190(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Substring(0, 4) and Substring(5, 2) assume dates laid out as yyyy-MM-dd, with the
            // year first and the month at positions 5 and 6.
            _wdataanoinventario = (Convert.ToInt32(_dataFinal.Substring(0, 4)) + ((!_dataInicial.Substring(5, 2).Equals("12")) ? -1 : 0)).ToString();

            // intCNAE stays 0 when the company has no empresa_adicional row, and then only the
            // industrial flag can select the inline query below.
            int intCNAE = 0;
            // Reads the first three digits of the CNAE code, so "4631-1/00" gives 463. A code
            // shorter than three characters would make Substring throw, and one that is not
            // numeric would make int.Parse throw.
            ICursor cursor = base.ObtenhaComando("SELECT codigo_cnae FROM empresa_adicional WHERE id_empresa = " + _empresa).ObtenhaCursor();
            if (cursor.Proximo())
                intCNAE = int.Parse(cursor.ObtenhaString("codigo_cnae").Substring(0, 3));
            cursor.Dispose();


            // Industrial companies, and companies whose CNAE prefix falls in 462 to 469, get the
            // inline units query built below. Every other company goes through the template choice
            // in the else branch.
            if (Contexto.Get(EIdentificadoresContexto.RAMO_ATIVIDADE).Equals(ERamoAtividade.INDUSTRIAL) ||
                (intCNAE >= 462 && intCNAE <= 469))
            {
                // Keeps the value "0" when no closed inventory precedes the period, so the
                // inventory subquery further down still receives a number.
                string strPKInventario = "0";
                strSQL = "SELECT INV.pk_inventario ";
                strSQL += "FROM  tb_inventario AS INV ";
                // Selects the most recent inventory of the company dated before the period start
                // with situacao '2'. The ORDER BY ... DESC with LIMIT 1 makes that the latest one.
                strSQL += "WHERE INV.pk_inventario = (SELECT TI.pk_inventario FROM tb_inventario AS TI WHERE TI.fk_empresa = '" + _empresa + "' AND TI.data_inventario < '" + _dataInicial + "' AND TI.situacao = '2' ORDER BY TI.data_inventario DESC LIMIT 1) ";

                cursor = base.ObtenhaComando(strSQL).ObtenhaCursor();

                if (cursor.Proximo())
                {
                    strPKInventario = cursor.ObtenhaString("pk_inventario");
                }
                cursor.Dispose();

                // Clears strSQL, because the inline query is built with += from this point.
                strSQL = "";

                // NOVA UNIDADE

                strSQL += "SELECT DISTINCT unidade, CASE WHEN unidade = 'UN' THEN 'UNIDADE' WHEN unidade = 'KG' THEN 'QUILOGRAMA' WHEN unidade = 'LT' THEN 'LITRO' WHEN unidade = 'PC' THEN 'PEÇA' WHEN unidade = 'MT' THEN 'METRO' ELSE descricao END AS DescUnidade ";
                strSQL += "FROM cadastro_unidades ";
                strSQL += "WHERE unidade IN( ";
                strSQL += "     SELECT PRO.unidade ";
                strSQL += "     FROM movimento_industria MI INNER JOIN produto PRO ON MI.codigo_mp = PRO.codigo ";
                // Only industrial movements in the period count, and only when they consume raw
                // material or record a loss and their status is not 'C'.
                strSQL += "     WHERE MI.data_pedido between '" + _dataInicial + "' and '" + _dataFinal + "' AND (MI.quantidade_mp > 0 or MI.qtd_perda > 0) AND MI.status <> 'C' ";
                strSQL += "     UNION ALL ";
                strSQL += "\t    SELECT MNFS.unidade ";
                strSQL += "\t    FROM movimento_nota_fiscal_saida MNFS INNER JOIN movimento_cabecalho_nota_fiscal_saida MCNFS ON MCNFS.empresa = MNFS.empresa AND MCNFS.sequencia = MNFS.sequencia ";
                // AND binds tighter than OR here. A row therefore qualifies when it belongs to the
                // company in the period with model 1, 1A or 4 and no ISS, or when it belongs to
                // the company in the period with a coupon number above 0.
                strSQL += "     WHERE MNFS.empresa = " + _empresa + " AND MCNFS.data_de_emissao BETWEEN '" + _dataInicial + "' AND '" + _dataFinal + "' AND (MCNFS.modelo_nf IN ('1','1A','4') AND MCNFS.valor_do_iss = 0) OR (MNFS.empresa = " + _empresa + " AND MCNFS.data_de_emissao BETWEEN '" + _dataInicial + "' AND '" + _dataFinal + "' AND MCNFS.numero_do_cupom > 0) ";
                strSQL += "     GROUP BY MNFS.unidade ";
                strSQL += "     UNION ALL ";
                strSQL += "     SELECT DISTINCT UPPER(MNFD.unidade) ";
                strSQL += "     FROM movimento_nota_fiscal_devolvida MNFD INNER JOIN movimento_cabecalho_nota_fiscal_devolvida MCNFD ON MCNFD.empresa = MNFD.empresa AND MCNFD.sequencia = MNFD.sequencia ";
                strSQL += "     WHERE MNFD.empresa = " + _empresa + " AND MCNFD.data_emissao_devolvida BETWEEN '" + _dataInicial + "' AND '" + _dataFinal + "' AND MCNFD.emissao_dev = '2' AND MCNFD.modelo_nf IN ('1','1A','4','55') ";
                strSQL += "     GROUP BY MNFD.unidade ";
                strSQL += "     UNION ALL ";
                strSQL += "     SELECT DISTINCT UPPER(MNFE.unidade) ";
                strSQL += "     FROM movimento_nota_fiscal_entrada MNFE INNER JOIN movimento_cabecalho_nota_fiscal_entrada MCNFE ON MCNFE.empresa = MNFE.empresa AND MCNFE.sequencia = MNFE.sequencia ";
                // Entry notes count when printed with model 1, 1A or 4, or when not printed at
                // all. Consumption accounts, zero-total notes and SPED situation '8' are left out.
                strSQL += "     WHERE MNFE.empresa = " + _empresa + " AND MCNFE.conta_consumo = 0 AND MCNFE.total_da_nota <> 0 AND MCNFE.data_de_entrada BETWEEN '" + _dataInicial + "' AND '" + _dataFinal + "' AND MCNFE.codigo_situacao_sped <> '8' AND (MCNFE.impresso_nf = 1 AND MCNFE.modelo_nf IN ('1','1A','4') OR MCNFE.impresso_nf = 0) ";
                strSQL += "     GROUP BY MNFE.unidade ";
                strSQL += "     UNION ALL ";
                strSQL += "     SELECT DISTINCT UPPER(PRO.unidade) ";
                strSQL += "     FROM movimento_nota_fiscal_entrada MNFE INNER JOIN movimento_cabecalho_nota_fiscal_entrada MCNFE ON MCNFE.empresa = MNFE.empresa AND MCNFE.sequencia = MNFE.sequencia INNER JOIN produto PRO ON MNFE.codigo_do_produto = PRO.codigo ";
                strSQL += "     WHERE MNFE.empresa = " + _empresa + " AND MCNFE.conta_consumo = 0 AND MCNFE.total_da_nota <> 0 AND MCNFE.data_de_entrada BETWEEN '" + _dataInicial + "' AND '" + _dataFinal + "' AND MCNFE.codigo_situacao_sped <> '8' AND (MCNFE.impresso_nf = 1 AND MCNFE.modelo_nf IN ('1','1A','4') OR MCNFE.impresso_nf = 0) ";
                strSQL += "     GROUP BY PRO.unidade ";
                strSQL += "     UNION ALL ";
                strSQL += "     SELECT DISTINCT UPPER(MNFS.unidade) AS unidade ";
                strSQL += "     FROM produto AS P INNER JOIN movimento_nota_fiscal_saida AS MNFS ON MNFS.codigo_do_produto = P.codigo ";
                strSQL += "     WHERE icms_valor_origem > 0 AND data_de_emissao BETWEEN '" + _dataInicial + "' AND '" + _dataFinal + "' AND empresa = " + _empresa + " AND serie_da_nota <> 'U' ";
                strSQL += "     UNION ALL ";
                strSQL += "     SELECT PRO.unidade FROM ";
                strSQL += "                             (SELECT IINV.fk_produto AS codigo ";
                strSQL += "                              FROM tb_item_inventario AS IINV INNER JOIN produto AS PROD ON IINV.fk_produto = PROD.codigo ";
                // strPKInventario comes from the lookup above. Only active products of that
                // inventory are kept, and the outer filter then drops services and the 'P' and 'C'
                // industry/resale types.
                strSQL += "                              WHERE IINV.fk_inventario = " + strPKInventario + " AND PROD.inativo = '0') as movimentacoes_produtos INNER JOIN ";
                strSQL += "                             produto as PRO on movimentacoes_produtos.codigo = PRO.codigo ";
                strSQL += "     WHERE PRO.servico_produto = 'Produto' AND ";
                strSQL += "           PRO.industria_revenda not in('P', 'C') ";
                strSQL += "    GROUP BY PRO.unidade) ";
            }
            else
            {
                // In February, and otherwise whenever _intInventario is not 0, the
                // unidademedidaestoque template is used. Only a non-February period with
                // _intInventario equal to 0 uses produtounidades. All three branches pass the same
                // nine arguments.
                if (_dataInicial.Substring(5, 2) == "02")
                {
                    // {6} gets the default grouping when _intContabil is 1, and the first
                    // exit-note parameter otherwise.
                    strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["unidademedidaestoque"], _dataInicial, _dataFinal, _empresa, _wdataanoinventario,
                    _dataInicial.Substring(5, 2), _sped.Registro01750190Diversos, (_intContabil == 1) ? _sped.AgrupamentoPadraoVariosRegistros : _sped.Registro0200NotasSaidasParametro1,
                    _sped.Registro01750190NotasEntradasParametro1, _sped.Registro01750190NotasEntradasParametro2);
                }
                else
                {
                    if (_intInventario == 0)
                        strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["produtounidades"], _dataInicial, _dataFinal, _empresa, _wdataanoinventario,
                        _dataInicial.Substring(5, 2), _sped.Registro01750190Diversos, (_intContabil == 1) ? _sped.AgrupamentoPadraoVariosRegistros : _sped.Registro0200NotasSaidasParametro1,
                        _sped.Registro01750190NotasEntradasParametro1, _sped.Registro01750190NotasEntradasParametro2);
                    else
                        strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["unidademedidaestoque"], _dataInicial, _dataFinal, _empresa, _wdataanoinventario,
                        _dataInicial.Substring(5, 2), _sped.Registro01750190Diversos, (_intContabil == 1) ? _sped.AgrupamentoPadraoVariosRegistros : _sped.Registro0200NotasSaidasParametro1,
                        _sped.Registro01750190NotasEntradasParametro1, _sped.Registro01750190NotasEntradasParametro2);

                }
            }
            // Hands over to the base implementation with strSQL set by whichever branch ran above.
            return base.ObtenhaRegistro0190(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Obtem o registro 0200 do sped
        /// </summary>
        /// <param name="documento"></param>
        /// <param name="bloco"></param>
        /// <param name="registro"></param>
        /// <param name="dadoPai"></param>
        /// <returns>Registro 0200 perenche </returns>
        public IList<ArrayList> ObtenhaRegistro0200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Recomputes the same inventory year as ObtenhaRegistro0190, so the value does not
            // depend on which of the two methods runs first.
            _wdataanoinventario = (Convert.ToInt32(_dataFinal.Substring(0, 4)) +
                ((!_dataInicial.Substring(5, 2).Equals("12")) ? -1 : 0)).ToString();

            // Both strings stay empty and fill placeholders {6} and {7} of the chosen template.
            string wcamposnf = string.Empty;
            string wtiponf = string.Empty;


            // Builds the strqry key from three flags. For example, a February period with
            // accounting at 0 and inventory at 1 gives "101", which selects "produtoinventario".
            // Unlike ObtenhaRegistro0150, the context values are compared here through ToString().
            string strconsulta = _dataInicial.Substring(5, 2).Equals("02") ? "1" : "0";
            strconsulta += Contexto.Get(EIdentificadoresContexto.GERAR_CONTABILIDADE).ToString().Equals("0") ? "0" : "1";
            strconsulta += Contexto.Get(EIdentificadoresContexto.GERAR_INVENTARIO).ToString().Equals("0") ? "0" : "1";

            // Placeholder {5} gets the default grouping when _intContabil is 1, and the first
            // exit-note parameter otherwise.
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries[strqry[strconsulta]], _dataInicial, _dataFinal, _empresa, _wdataanoinventario,
            _dataInicial.Substring(5, 2), (_intContabil == 1) ? _sped.AgrupamentoPadraoVariosRegistros : _sped.Registro0200NotasSaidasParametro1, wcamposnf, wtiponf);

            return base.ObtenhaRegistro0200(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Obtem o registro 0400 do sped
        /// </summary>
        /// <param name="documento"></param>
        /// <param name="bloco"></param>
        /// <param name="registro"></param>
        /// <param name="dadoPai"></param>
        /// <returns>Registro 0400 perenche </returns>
        public IList<ArrayList> ObtenhaRegistro0400(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Uses the same grouping choice as ObtenhaRegistro0200 for placeholder {3} of the
            // "naturezaoperacao" template.
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["naturezaoperacao"], _dataInicial, _dataFinal, _empresa,
                _intContabil == 1 ? _sped.AgrupamentoPadraoVariosRegistros : _sped.Registro0200NotasSaidasParametro1);
            return base.ObtenhaRegistro0400(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Obtem o registro 0450 do sped
        /// </summary>
        /// <param name="documento"></param>
        /// <param name="bloco"></param>
        /// <param name="registro"></param>
        /// <param name="dadoPai"></param>
        /// <returns>Registro 0450 perenche </returns>
        public IList<ArrayList> ObtenhaRegistro0450(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // This template takes the company first and then the start and end dates, which is a
            // different argument order from the other templates.
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["informacaocomplementar_no"], _empresa, _dataInicial, _dataFinal);
            return base.ObtenhaRegistro0450(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Obtém o registro 0500 do SPED
        /// </summary>
        /// <param name="documento"></param>
        /// <param name="bloco"></param>
        /// <param name="registro"></param>
        /// <param name="dadoPai"></param>
        /// <returns></returns>
        public IList<ArrayList> ObtenhaRegistro0500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Only the period dates are passed to this template; the company is not part of its
            // arguments.
            string query = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["contas_contabil_imobilizado"], _dataInicial, _dataFinal);
            ICursor cursor = base.ObtenhaComando(query).ObtenhaCursor();
            List<ArrayList> listaRegistro0500 = new List<ArrayList>();

            while (cursor.Proximo())
            {
                // Each cursor row becomes one 0500 row with six fields, in the order read: date,
                // nature, type, level, account and name.
                listaRegistro0500.Add(
                      new ArrayList
                      {
                          "0500",
                          cursor.ObtenhaValor("data_contabilidade"),
                          cursor.ObtenhaValor("natureza_conta_contabilidade"),
                          cursor.ObtenhaValor("tipo_contabilidade"),
                          cursor.ObtenhaValor("nivel_contabilidade"),
                          cursor.ObtenhaValor("conta_contabilidade"),
                          cursor.ObtenhaValor("nome_contabilidade")
                      }
                  );
            }

            return listaRegistro0500;
        }

        public IList<ArrayList> ObtenhaRegistro0002(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // The cursor is opened for every company, but rows are read only for industrial ones.
            // Any other company gets an empty list.
            ICursor cursor = base.ObtenhaComando("SELECT atividade_empresa FROM empresa_adicional where id_empresa = " + _empresa).ObtenhaCursor(500);

            List<ArrayList> listaRegistro0002 = new List<ArrayList>();
            if (Contexto.Get(EIdentificadoresContexto.RAMO_ATIVIDADE).Equals(ERamoAtividade.INDUSTRIAL))
                while (cursor.Proximo())
                {
                    listaRegistro0002.Add(
                    new ArrayList{
                    "0002",
                    cursor.ObtenhaValor("atividade_empresa")});
                }
            cursor.Dispose();
            return listaRegistro0002;
        }

        /// <summary>
        /// Fixed block B opening row with indicator "1".
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroB001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new List<ArrayList>{
                new ArrayList
                {
                    "B001",
                    "1"
                }
            };
        }

        /// <summary>
        /// Fixed line count of 2, which equals the B001 and B990 rows these two methods produce.
        /// Adjust it if block B gains rows.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroB990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new List<ArrayList>{
                 new ArrayList
                 {
                   "B990",
                   2
                 }
            };
        }

        /// <summary>
        /// Não obtido. Enviado lista com valor default de todos os campos
        /// </summary>
        /// <param name="documento"></param>
        /// <param name="bloco"></param>
        /// <param name="registro"></param>
        /// <param name="dadoPai"></param>
        /// <returns></returns>
        public IList<ArrayList> ObtenhaRegistroC105(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // One C105 row with both fields left empty.
            return new List<ArrayList>
             {
                 new ArrayList
                 {
                     "C105", "", ""
                 }
             };
        }

        /// <summary>
        /// Obtém o registro 'C100' de Documento - Nota Fiscal (código 01), Nota Fiscal Avulsa (código 1B), Nota Fiscal de Produtor (código 04),
        /// NF-e (código 55) e Nota Fiscal de Consumidor Eletrônica (código 65).
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        private IList<ArrayList> ObtenhaDadosRegistroC100(string query)
        {
            // Reads the note rows and sends each one to a row builder. Models outside 01, 1B, 04,
            // 55 and 65 are skipped. Situations 02 to 05 go to Excecao1RegistroC100, 06 and 07 to
            // Excecao3RegistroC100, and 08 to Excecao4RegistroC100. Any other situation goes to
            // DadosRegistroTareC100 when statusEmpresaTare is 1, and to DadosRegistroC100
            // otherwise. For example, model "55" with situation "00" and statusEmpresaTare 0 goes
            // to DadosRegistroC100.
            ICursor cursor = base.ObtenhaComando(query).ObtenhaCursor(500);
            IList<ArrayList> listaRegistro = new List<ArrayList>();

            while (cursor.Proximo())
            {
                // Compares the model as text, so "1" without the leading zero is not accepted
                // where "01" is.
                if (new string[] { "01", "1B", "04", "55", "65" }.Contains(cursor.ObtenhaValor("modelo").ToString()))
                {
                    switch (cursor.ObtenhaValor("CodSituacao").ToString())
                    {
                        case "02":
                        case "03":
                        case "04":
                        case "05":
                            listaRegistro.Add(Excecao1RegistroC100(cursor));
                            break;
                        case "06":
                        case "07":
                            listaRegistro.Add(Excecao3RegistroC100(cursor));
                            break;
                        case "08":
                            listaRegistro.Add(Excecao4RegistroC100(cursor));
                            break;
                        default:
                            if (cursor.ObtenhaLongo("statusEmpresaTare") == 1)
                            {
                                listaRegistro.Add(DadosRegistroTareC100(cursor));
                            }
                            else
                            {
                                listaRegistro.Add(DadosRegistroC100(cursor, false));
                            }
                            break;
                    }
                }
            }

            // Disposes the cursor only after the loop, because every builder above reads from it
            // while it is current.
            cursor.Dispose();
            return listaRegistro;
        }

        /// <summary>
        /// Obtém o registro 'C100' da Nota Fiscal.
        /// </summary>
        /// <param name="documento"></param>
        /// <param name="bloco"></param>
        /// <param name="registro"></param>
        /// <param name="dadoPai"></param>
        /// <returns></returns>
        public IList<ArrayList> ObtenhaRegistroC100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Fills the "notafiscal" template with the start date, end date and company, then runs
            // the C100 dispatch on it.
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["notafiscal"], _dataInicial, _dataFinal, _empresa);
            return ObtenhaDadosRegistroC100(strSQL);
        }

        public IList<ArrayList> ObtenhaRegistroC101(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Passes field 31 of the parent C100 row as the fourth argument. The cursor is opened
            // before the operation check, so a parent whose C100_IND_OPER is "0" still runs the
            // query but returns an empty list.
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["dadosComplementarICMS"], _empresa, _dataInicial, _dataFinal, dadoPai.Valor.ObtenhaValor(31));
            ICursor cursor = base.ObtenhaComando(strSQL).ObtenhaCursor(500);
            List<ArrayList> listaRegistroC101 = new List<ArrayList>();
            if (!dadoPai.Valor.ObtenhaValor((int)EAtributosRegistroC100.C100_IND_OPER).Equals("0"))
            {
                while (cursor.Proximo())
                    if (cursor.ObtenhaDouble("icmsDestino") > 0)
                    {
                        // Only rows with icmsDestino above 0 produce a C101 row. Each such row
                        // also adds its icmsOrigem to vl_icms_uf_rem_total, so two rows of 10.5
                        // and 4 raise the total by 14.5.
                        listaRegistroC101.Add(
                            new ArrayList
                            {
                                 "C101",
                                 cursor.ObtenhaValor("valor_fcp"),
                                 cursor.ObtenhaValor("icmsDestino"),
                                 cursor.ObtenhaValor("icmsOrigem")
                            }
                        );
                        vl_icms_uf_rem_total += cursor.ObtenhaDouble("icmsOrigem");
                    }
            }
            cursor.Dispose();
            return listaRegistroC101;
        }

        /// <summary>
        /// Obtém o registro 'C110' de informações complementares.
        /// </summary>
        /// <param name="documento"></param>
        /// <param name="bloco"></param>
        /// <param name="registro"></param>
        /// <param name="dadoPai"></param>
        /// <returns></returns>
        public IList<ArrayList> ObtenhaRegistroC110(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Rebuilds field 10 of the parent as yyyy-MM-dd, expecting the year at positions 6 to
            // 9, the month at 3 and 4, and the day at 0 and 1. For example, "15/03/2024" becomes
            // "2024-03-15".
            string dataEmissao = dadoPai.Valor.ObtenhaValor(10).Substring(6, 4) + "-" + dadoPai.Valor.ObtenhaValor(10).Substring(3, 2) + "-" + dadoPai.Valor.ObtenhaValor(10).Substring(0, 2);
            // Fields 7 and 8 of the parent fill placeholders {2} and {3}, after the company and
            // the emission date.
            strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["dadosComplementarICMSporNumeroNota"], _empresa, dataEmissao, dadoPai.Valor.ObtenhaValor(7), dadoPai.Valor.ObtenhaValor(8));
            ICursor cursor = base.ObtenhaComando(strSQL).ObtenhaCursor(500);
            List<ArrayList> listaRegistroC110 = new List<ArrayList>();

            // Adds one fixed DIFAL row for each matching query row. No column of the cursor is
            // read, so several matches produce identical rows.
            while (cursor.Proximo())
            {
                listaRegistroC110.Add(
                    new ArrayList
                    {
                         "C110",
                         "DIFAL",
                         "DIFERENCIAL DE ALIQUOTA",
                    }
                );
            }
            cursor.Dispose();

            return listaRegistroC110;
        }

        /// <summary>
        /// Registro C111 - Processo Referenciado
        /// </summary>
        /// <param name="documento">O documento</param>
        /// <param name="bloco">O bloco</param>
        /// <param name="registro">O registro</param>
        /// <param name="dadoPai">Os dados do pai</param>
        /// <returns></returns>
        public ArrayList ObtenhaRegistroC111(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Returns a single row, not a list, with both fields left empty.
            return new ArrayList
             {
                 "C111", "", ""
             };
        }

        /// <summary>
        /// Registro C112 - Documento de arrecadação referenciado na NF-e
        /// </summary>
        /// <param name="documento">O documento</param>
        /// <param name="bloco">O bloco</param>
        /// <param name="registro">O registro</param>
        /// <param name="dadoPai">Os dados do pai</param>
        /// <returns></returns>
        public ArrayList ObtenhaRegistroC112(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Returns a single row, not a list, with seven empty fields.
            return new ArrayList
            {
                "C112",
                "",
                "",
                "",
                "",
                "",
                "",
                ""
            };
        }

        /// <summary>
        /// Registro C113 - Documento Fiscal Referenciado
        /// </summary>
        /// <param name="documento">O documento</param>
        /// <param name="bloco">o bloco</param>
        /// <param name="registro">O registro</param>
        /// <param name="dadoPai">O dado pai</param>
        /// <returns></returns>
        public IList<ArrayList> ObtenhaRegistroC113(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Returns an empty list unless field 2 of the parent starts with "S" and the model on
            // the grandparent C100 row is not 02, 2D or 2E. Field 31 of the grandparent row is
            // what selects the referenced documents.
            List<ArrayList> list = new List<ArrayList>();

            if ((dadoPai.Valor.ObtenhaValor(2).StartsWith("S") && !(new string[] { "02", "2D", "2E" }).Contains(dadoPai.Ancestral.Valor.ObtenhaValor((int)EAtributosRegistroC100.C100_COD_MOD))))
            {
                strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["documentoreferenciado"], _empresa, dadoPai.Ancestral.Valor.ObtenhaValor(31));
                ICursor cursorDocumentoReferenciado = base.ObtenhaComando(strSQL).ObtenhaCursor(1500);
                while (cursorDocumentoReferenciado.Proximo())
                {
                    // Builds nine fields after the register code. Subserie is always left empty,
                    // and the access key is read as a string.
                    list.Add(new ArrayList 
                            {
                                "C113",
                                cursorDocumentoReferenciado.ObtenhaValor("IndOperacao"),
                                cursorDocumentoReferenciado.ObtenhaValor("IndEmitente"),
                                cursorDocumentoReferenciado.ObtenhaValor("Codigo"),
                                cursorDocumentoReferenciado.ObtenhaValor("CodModelo"),
                                cursorDocumentoReferenciado.ObtenhaValor("serie"),
                                "", //Subserie
                                cursorDocumentoReferenciado.ObtenhaValor("numero"),
                                cursorDocumentoReferenciado.ObtenhaValor("DataEmissao"),
                                cursorDocumentoReferenciado.ObtenhaString("chave_acesso_nfe")
                            }
                        );
                }
                cursorDocumentoReferenciado.Dispose();
            }
            return list;
        }

        /// <summary>
        /// Registro C114 - Cupom Fiscal Referenciado
        /// </summary>
        /// <param name="documento">O documento</param>
        /// <param name="bloco">O bloco</param>
        /// <param name="registro">O registro</param>
        /// <param name="dadoPai">O dado pai</param>
        /// <returns></returns>
        public IList<ArrayList> ObtenhaRegistroC114(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> list = new List<ArrayList>();

            // Runs only when field 30 of the grandparent is "S" or "DV" and its model is 02, 2D or
            // 2E. Those models are exactly the ones C113 skips, so a given model gets its
            // references from one of the two methods only.
            if ((dadoPai.Ancestral.Valor.ObtenhaValor(30).Equals("S") || dadoPai.Ancestral.Valor.ObtenhaValor(30).Equals("DV")) && (new string[] { "02", "2D", "2E" }).Contains(dadoPai.Ancestral.Valor.ObtenhaValor((int)EAtributosRegistroC100.C100_COD_MOD)))
            {
                // Uses the same grandparent field 31 as C113 to find the referenced coupons.
                strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["cupomfiscalreferenciado"], _empresa, dadoPai.Ancestral.Valor.ObtenhaValor(31));
                ICursor cursorCupomFiscalReferenciado = base.ObtenhaComando(strSQL).ObtenhaCursor(500);
                while (cursorCupomFiscalReferenciado.Proximo())
                {
                    list.Add(
                        new ArrayList
                        {
                            "C114",
                            cursorCupomFiscalReferenciado.ObtenhaValor("modelo"),
                            cursorCupomFiscalReferenciado.ObtenhaValor("NumeroFabricacao"),
                            cursorCupomFiscalReferenciado.ObtenhaValor("caixa"),
                            cursorCupomFiscalReferenciado.ObtenhaValor("NumeroCupom"),
                            cursorCupomFiscalReferenciado.ObtenhaValor("DataEmissao")
                        }
                    );
                }
                cursorCupomFiscalReferenciado.Dispose();
            }

            return list;
        }

        /// <summary>
        /// Registro C115 - Local de entrega
        /// </summary>
        /// <param name="documento">O documento</param>
        /// <param name="bloco">O bloco</param>
        /// <param name="registro">O registro</param>
        /// <param name="dadoPai">O dado pai</param>
        /// <returns></returns>
        public ArrayList ObtenhaRegistroC115(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Returns a single row, not a list, with nine empty fields.
            return new ArrayList
            {
                "C115",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                ""
            };
        }

        /// <summary>
        /// Returns a single C130 row, not a list, with seven empty fields.
        /// </summary>
        public ArrayList ObtenhaRegistroC130(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {

            return new ArrayList
            {
                "C130",
                "",
                "",
                "",
                "",
                "",
                "",
                ""
            };
        }
        #endregion

    }

}
