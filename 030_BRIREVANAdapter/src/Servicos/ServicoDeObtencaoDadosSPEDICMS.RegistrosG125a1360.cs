/*
 * Builds the field rows for the G, H, K and 1 record groups of a fiscal file. Each method returns
 * a list of rows, and each row is an ArrayList whose first element is the record code and whose
 * remaining elements are field values in order. Most query-driven methods format a stored or
 * inline SQL text with the shared period fields _dataInicial and _dataFinal, and some also use
 * _empresa. They read the result through a cursor and map each result row to one output row. Child
 * records read positions of their parent row through dadoPai, and H005 stores the inventory year
 * in _wdataanoinventario for H010 to reuse.
 */
using JalteTia.Persistencia.Interfaces;
using BRIREVAN.InterfacesNegocio;
using BRIREVAN.Uteis;
using SPED.PrototipoCriador.Interfaces.Fachada;
using SPED.PrototipoCriador.Uteis;
using SPED.PrototipoCriador.Uteis.Enumeradores;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace BRIREVAN.Adapter.Servicos
{
	/// <summary>
	/// Classe implementa interface de serviço de obtenção sped icms.
	/// </summary>
	public partial class ServicoDeObtencaoDadosSPEDICMS: ServicoDeObtencaoDadosSPED, IServicoDeObtencaoDadosSPEDICMS
	{
        #region Método com o processamento para geração do bloco G do SPED FISCAL

        /// <summary>
        /// Emits one G125 row per result of the "itens_ativo_permanente" query over the period. The
        /// item identifier is built by joining numero_nf, pk_codigo and pk_bem_imobilizado with no
        /// separator, and the two fixed "0,00" fields are passed through as text. The stored query
        /// text fills {0} with the period start and {1} with the period end. An empty result gives
        /// an empty list.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroG125(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Writes the inherited strSQL field rather than a local, so the last executed text
            // stays visible to other members of the class.
            strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["itens_ativo_permanente"], _dataInicial, _dataFinal);
            ICursor cursor = ObtenhaComando(strSQL).ObtenhaCursor(500);

            List<ArrayList> listaObtencaoDados = new List<ArrayList>();

            while (cursor.Proximo())
            {
                // A row whose status is "SI" takes the period start as its acquisition date; any
                // other status uses the stored data_aquisicao text unchanged.
                string data_aquisicao;
                if (cursor.ObtenhaString("status") == "SI") 
                    data_aquisicao = _dataInicial; 
                else
                    data_aquisicao = cursor.ObtenhaString("data_aquisicao"); 

                listaObtencaoDados.Add(new ArrayList()
                {
                   "G125",
                   cursor.ObtenhaString("numero_nf") + cursor.ObtenhaString("pk_codigo") + cursor.ObtenhaString("pk_bem_imobilizado"),
                   data_aquisicao,
                   cursor.ObtenhaValor("status"),
                   cursor.ObtenhaValor("icms_total"),
                   cursor.ObtenhaValor("icms_substituicao"),
                   "0,00",
                   "0,00",
                   cursor.ObtenhaValor("parcela"),
                   cursor.ObtenhaValor("parcela_icms"),
                   cursor.ObtenhaValor("sequencia")
                });
            }
            // Runs only after the loop completes; an exception thrown inside the loop leaves the
            // cursor undisposed.
            cursor.Dispose();

            return listaObtencaoDados;
        }

        /// <summary>
        /// Returns exactly one G126 row whose eight fields after the code are all empty strings,
        /// without reading any data.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroG126(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new List<ArrayList>()
            {
                new ArrayList()
                {
                    "G126",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
		            "",
                    ""
                }
            };
        }

        /// <summary>
        /// Emits one G130 row per document of the "documentos_bem_imobilizado" query. The third
        /// query argument is position 11 of the parent row. In a G125 row built above, counting the
        /// code as the first element, the eleventh element is the sequencia value.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroG130(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Position 11 is read with ObtenhaValor and inserted as text, so whatever form the
            // parent stored it in goes straight into the query.
            strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["documentos_bem_imobilizado"], _dataInicial, _dataFinal, dadoPai.Valor.ObtenhaValor(11));
            ICursor cursor = ObtenhaComando(strSQL).ObtenhaCursor(500);

            List<ArrayList> listaObtencaoDados = new List<ArrayList>();

            while (cursor.Proximo())
            {
                // The participant code is "F" followed by the supplier code and the city code. For
                // supplier 12 in city 345 that gives "F12345". The emission date is formatted
                // dd-MM-yyyy and the last field is left empty.
                listaObtencaoDados.Add(new ArrayList()
                {
                    "G130",
                    cursor.ObtenhaValor("ind_emit"),
                    "F" + cursor.ObtenhaValor("codigo_do_fornecedor") + cursor.ObtenhaValor("codigo_cidade"),
                    cursor.ObtenhaValor("modelo_nf"),
                    cursor.ObtenhaValor("serie"),
                    cursor.ObtenhaValor("numero"),
                    cursor.ObtenhaValor("chave_acesso_nfe"),
                    cursor.ObtenhaData("data_de_emissao").ToString("dd-MM-yyyy"),
                    ""
                });
            }
            cursor.Dispose();

            return listaObtencaoDados;
        }

        /// <summary>
        /// Emits the G140 item rows for one parent document. Position 8 of the parent is parsed as
        /// a date and position 6 is passed as a query argument. In a G130 row built here, counting
        /// the code as first, the eighth element is the emission date and the sixth is the document
        /// number.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroG140(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Convert.ToDateTime parses the dd-MM-yyyy text with the current culture. A culture
            // that does not read that order can throw here or yield a different date.
            string data_de_emissao = Convert.ToDateTime(dadoPai.Valor.ObtenhaValor(8)).ToString("yyyy-MM-dd");

            strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["itens_documento_bem_imobilizado"], data_de_emissao, dadoPai.Valor.ObtenhaValor(6));
            ICursor cursor = ObtenhaComando(strSQL).ObtenhaCursor(500);

            List<ArrayList> listaObtencaoDados = new List<ArrayList>();

            while (cursor.Proximo())
            {
                // sequencia_g140 is post-incremented, so the first row gets the field's current
                // value. This method never resets it, so numbering carries on across calls for
                // different parents. Quantity is rounded to 5 decimals and both tax values to 2.
                // The last two fields are the integer 0.
                listaObtencaoDados.Add(new ArrayList()
                {
                    "G140",
                    sequencia_g140++,
                    cursor.ObtenhaValor("codigo_do_produto"),
                    Math.Round(cursor.ObtenhaDouble("quantidade"), 5),
                    cursor.ObtenhaValor("unidade"),
                    Math.Round(cursor.ObtenhaDouble("valor_icms"), 2),
                    Math.Round(cursor.ObtenhaDouble("icms_substituicao"), 2),
                    0,
                    0
                });
            }
            cursor.Dispose();

            return listaObtencaoDados;
        }

        /// <summary>
        /// Closes block G with its line count plus one, using the count the document holds for
        /// block G when this method is called.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroG990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new List<ArrayList>()
            {
                new ArrayList()
                {
                    "G990",
                    (1 + documento.ObtenhaBloco("G").NumeroLinhas)
                }
            };
        }
        #endregion

        #region Método com o processamento para geração do bloco H do SPED FISCAL

        /// <summary>
        /// Always produces a single H001 row with indicator "1". The month test on the period start
        /// (characters 5–6, assuming yyyy-MM-dd) selects between two branches that add identical
        /// rows.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroH001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> listaObtencaoDados = new List<ArrayList>();

            if (_dataInicial.Substring(5,2) != "02") {
                listaObtencaoDados.Add(new ArrayList()
                {
                    "H001",
                    "1"
                });
            } else {
                listaObtencaoDados.Add(new ArrayList()
                {
                    "H001",
                    "1"
                });
            }

            return listaObtencaoDados;
        }

        /// <summary>
        /// Fetches the inventory total rows and derives the inventory year into the shared
        /// _wdataanoinventario, which H010 later reuses in its own query, so H005 has to run before
        /// H010. If the period starts in month 12, the year is the year of _dataFinal. For any
        /// other month it is that year minus one. A period starting in month 03 of year Y queries
        /// the inventory of year Y−1.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroH005(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            string datainicial = _dataInicial.Substring(5, 2);
            // Cleared first so a failure in the conversion below does not leave a year from an
            // earlier call in place.
            _wdataanoinventario = "";
            if (datainicial != "12")
            {
                _wdataanoinventario = Convert.ToString(Convert.ToInt32(_dataFinal.Substring(0, 4)) - 1);
            }
            else
            {
                _wdataanoinventario = Convert.ToString(Convert.ToInt32(_dataFinal.Substring(0, 4)));
            }

            // Query arguments: {0} company, {1} the fixed month "12", {2} the derived year, {3}
            // the two-digit start month.
            strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["inventarioTotal"], _empresa, "12", _wdataanoinventario, _dataInicial.Substring(5, 2));
            ICursor cursor = ObtenhaComando(strSQL).ObtenhaCursor(500);

            List<ArrayList> listaObtencaoDados = new List<ArrayList>();

            while (cursor.Proximo())
            {
                // Overwrites position 2 of the parent row on every result row, with "0" while
                // another row follows and "1" on the last row. Whenever the query returns rows,
                // the parent therefore ends with "1". With no rows the parent value is left as it
                // was.
                dadoPai.Valor.AtribuaValor(2, cursor.ExisteProximo() ? "0" : "1");
                // DT_INV is expected to be at least eight characters. It is split into 2+2+4
                // pieces, joined with slashes, parsed with the current culture and rewritten as
                // yyyy-MM-dd. A shorter value makes Substring throw. The last field is the
                // constant "01".
                listaObtencaoDados.Add(new ArrayList()
	            {
		            "H005",
                    Convert.ToDateTime(cursor.ObtenhaValor("DT_INV").ToString().Substring(0,2) + "/" + cursor.ObtenhaValor("DT_INV").ToString().Substring(2,2) + "/" + cursor.ObtenhaValor("DT_INV").ToString().Substring(4,4)).ToString("yyyy-MM-dd"),
                    cursor.ObtenhaValor("VL_INV"),
                    "01"
	            });
            }
            cursor.Dispose();

            return listaObtencaoDados;
        }

        /// <summary>
        /// Emits the H010 inventory item rows, but only when position 3 of the parent row is not
        /// the text "0". The comparison is between the returned value and a string, so a numeric
        /// zero at that position is not matched.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroH010(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> listaObtencaoDados = new List<ArrayList>();

            if (dadoPai.Valor.ObtenhaValor(3) != "0") 
            {
                // Reuses _wdataanoinventario from H005. If H005 has not run in this session, the
                // year argument is whatever the field already holds.
                strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["inventarioItens"], _empresa, "12", _wdataanoinventario, _dataInicial.Substring(5, 2));
                ICursor cursor = ObtenhaComando(strSQL).ObtenhaCursor(500);

                while (cursor.Proximo())
                {
                    // VL_ITEM fills both the item value field and the final field. The two empty
                    // fields and the constant account code "113100001" are written as given.
                    listaObtencaoDados.Add(new ArrayList()
                    {
                        "H010",
                        cursor.ObtenhaValor("COD_ITEM"), 
                        cursor.ObtenhaValor("unidade"), 
                        cursor.ObtenhaValor("quantidade"), 
                        cursor.ObtenhaValor("VL_UNIT"),
                        cursor.ObtenhaValor("VL_ITEM"), 
                        cursor.ObtenhaValor("IND_PROP"), 
                        "", 
                        "", 
                        "113100001",
                        cursor.ObtenhaValor("VL_ITEM")
                    });
                }
                cursor.Dispose();

            }

            return listaObtencaoDados;
        }

        /// <summary>
        /// Closes block H with its current line count plus one. Unlike K990, it emits the row even
        /// when block H has no lines.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroH990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> listaObtencaoDados = new List<ArrayList>();

            listaObtencaoDados.Add(new ArrayList()
                {
                    "H990",
                    (1 + documento.ObtenhaBloco("H").NumeroLinhas)
                });

            return listaObtencaoDados;
        }

        #endregion

        #region Método com o processamento para geração do bloco K do SPED FISCAL

        /// <summary>
        /// Decides the K001 indicator from the company's CNAE code and the activity branch in the
        /// context. If no empresa_adicional row exists for the company, the list stays empty and no
        /// K001 row is produced.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroK001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> listaObtencaoDados = new List<ArrayList>();

            ICursor cursor = ObtenhaComando("SELECT codigo_cnae FROM empresa_adicional WHERE id_empresa = " + _empresa).ObtenhaCursor();
            if (cursor.Proximo())
            {
                // Only the first three characters of codigo_cnae are parsed. A code starting
                // "4639" gives 463. Text shorter than three characters makes Substring throw, and
                // non-digit text makes long.Parse throw.
                long codigo_cnae = long.Parse(cursor.ObtenhaString("codigo_cnae").Substring(0,3));
                cursor.Dispose();

                // An industrial branch, or a three-digit prefix from 462 to 469 inclusive, gives
                // "0". Any other case gives "1". K100 and K200 read this value from their
                // ancestors and produce rows only when it is 0.
                if (Contexto.Get(EIdentificadoresContexto.RAMO_ATIVIDADE).Equals(ERamoAtividade.INDUSTRIAL) || (codigo_cnae >= 462 && codigo_cnae <= 469))
                {
                    listaObtencaoDados.Add(new ArrayList()
                    {
                        "K001",
                        "0"
                    });
                }
                else
                {
                    listaObtencaoDados.Add(new ArrayList()
                    {
                        "K001",
                        "1"
                    });
                }
            }

            return listaObtencaoDados;
        }

        /// <summary>
        /// Emits the K100 period row only when position 2 of the parent parses to 0. A non-numeric
        /// value there makes int.Parse throw. Both period bounds are reformatted as ddMMyyyy.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroK100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> listaObtencaoDados = new List<ArrayList>();

            if (int.Parse(dadoPai.Valor.ObtenhaValor(2)) == 0) {
                listaObtencaoDados.Add(new ArrayList()
                {
                    "K100",
                    DateTime.Parse(_dataInicial).ToString("ddMMyyyy"),
                    DateTime.Parse(_dataFinal).ToString("ddMMyyyy")
                });
            }

            return listaObtencaoDados;
        }

        /// <summary>
        /// Computes one K200 stock row per product. The quantity is the opening inventory plus
        /// every signed movement in the period, with negative totals written as zero. It runs only
        /// when position 2 of the grandparent row parses to 0.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroK200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> listaObtencaoDados = new List<ArrayList>();

            StringBuilder sb = new StringBuilder();

            // Se linhasmatrizapi for 0, não existem lançamentos a serem apresentados no decorrer deste método
            if (int.Parse(dadoPai.Ancestral.Valor.ObtenhaValor(2)) == 0)
            {
                // Stays "0" when no closed inventory exists, so the inventory branch of the
                // movement query matches fk_inventario = 0.
                string codigo_controle_inventario = "0";

                // Identificando o código de controle do inventário da empresa logada no intervalo selecionado 
                sb.Append("SELECT INV.pk_inventario ");
                sb.Append("FROM  tb_inventario AS INV ");
                // Picks the most recent inventory of the company with situacao '2' dated strictly
                // before the period start. An inventory dated on the first day of the period is
                // not used.
                sb.Append("WHERE INV.pk_inventario = (SELECT TI.pk_inventario FROM tb_inventario AS TI WHERE TI.fk_empresa = '" + _empresa + "' AND TI.data_inventario < '" + _dataInicial + "' AND TI.situacao = '2' ORDER BY TI.data_inventario DESC LIMIT 1) ");
                ICursor cursor2 = ObtenhaComando(sb.ToString()).ObtenhaCursor();

                if (cursor2.Proximo())
                {
                    codigo_controle_inventario = cursor2.ObtenhaString("pk_inventario");
                }
                cursor2.Dispose();

                // Obtenção da lista de produtos movimentados
                sb.Clear();
                // Every movement source is turned into (codigo, signed quantity) and summed per
                // product. Inflows are positive: entries, returns, finished production and the
                // opening inventory items. Outflows are multiplied by -1: sales, raw material plus
                // losses, service order parts and consumption. Stock corrections keep their stored
                // sign. For example, an opening 10 plus entries 5 minus sales 12 sums to 3.
                sb.Append("SELECT PRO.codigo,COALESCE(SUM(quantidade),0) AS qtd_movimentada ");
                sb.Append("FROM ");
                sb.Append(" (SELECT MNFE.codigo_do_produto as codigo, MNFE.quantidade ");
                sb.Append("  FROM movimento_nota_fiscal_entrada AS MNFE ");
                sb.Append("  WHERE MNFE.data_de_entrada BETWEEN '" + _dataInicial + "' AND '" + _dataFinal + "' ");
                // Rows marked influencia_estoque 'N' are excluded from the entry, sale and return
                // sources, so those notes leave stock untouched.
                sb.Append("    AND MNFE.influencia_estoque <> 'N' ");
                sb.Append("  UNION ALL ");
                sb.Append("  SELECT MNFS.codigo_do_produto as codigo, (MNFS.quantidade * -1) AS quantidade ");
                sb.Append("  FROM movimento_nota_fiscal_saida AS MNFS ");
                sb.Append("  WHERE MNFS.data_de_emissao BETWEEN '" + _dataInicial + "' AND '" + _dataFinal + "' ");
                sb.Append("    AND MNFS.influencia_estoque <> 'N' ");
                sb.Append("  UNION ALL ");
                sb.Append("  SELECT MNFD.codigo_do_produto AS codigo, MNFD.quantidade ");
                sb.Append("  FROM movimento_nota_fiscal_devolvida AS MNFD ");
                sb.Append("  WHERE MNFD.data_de_emissao BETWEEN '" + _dataInicial + "' AND '" + _dataFinal + "' ");
                sb.Append("    AND MNFD.influencia_estoque <> 'N' ");
                sb.Append("  UNION ALL ");
                sb.Append("  SELECT codigo_produto as codigo, quantidade ");
                sb.Append("  FROM ");
                sb.Append("    (SELECT MI.numero_pedido, MI.data_pedido, MI.codigo_cliente, MI.codigo_produto, MI.quantidade ");
                sb.Append("     FROM movimento_industria AS MI ");
                sb.Append("     WHERE MI.data_pedido BETWEEN '" + _dataInicial + "' AND '" + _dataFinal + "' ");
                sb.Append("       AND MI.outros <> '' ");
                sb.Append("       AND MI.status = 'F' ");
                // Grouping by every selected column collapses identical production lines into one,
                // so an order line repeated with the same values is counted once.
                sb.Append("     GROUP BY MI.numero_pedido, MI.data_pedido, MI.codigo_cliente, MI.codigo_produto, MI.quantidade) AS entradas_industria ");
                sb.Append("  UNION ALL ");
                sb.Append("  SELECT codigo_mp as codigo, ((MI.quantidade_mp + MI.qtd_perda) * -1) AS quantidade ");
                sb.Append("  FROM movimento_industria AS MI ");
                sb.Append("  WHERE MI.data_pedido BETWEEN '" + _dataInicial + "' AND '" + _dataFinal + "' ");
                // Production rows contribute raw material and losses together: quantity_mp 4 with
                // qtd_perda 1 subtracts 5 from codigo_mp. Cancelled orders (status 'C') are
                // skipped.
                sb.Append("    AND(MI.quantidade_mp > 0 OR MI.qtd_perda > 0) ");
                sb.Append("    AND MI.status <> 'C' ");
                sb.Append("  UNION ALL ");
                sb.Append("  SELECT cod_item as codigo, (MOS.quantidade * -1) AS quantidade ");
                sb.Append("  FROM movimento_ordem_servicos AS MOS ");
                sb.Append("  INNER JOIN movimento_cabecalho_servicos AS MCS ON MOS.numero_servico = MCS.numero_servico ");
                sb.Append("  WHERE MCS.data_abertura BETWEEN '" + _dataInicial + "' AND '" + _dataFinal + "' ");
                sb.Append("    AND MOS.opcao = 'P' ");
                sb.Append("    AND MOS.status = 'EA' ");
                sb.Append("  UNION ALL ");
                sb.Append("  SELECT fk_produto as codigo, (MC.quantidade * -1) AS quantidade ");
                sb.Append("  FROM tb_item_movimentacaoconsumo AS MC ");
                sb.Append("  INNER JOIN tb_movimentacao_consumo AS MIC ON MIC.pk_movimentacaoconsumo = MC.fk_movimentacaoconsumo ");
                sb.Append("  WHERE MIC.data_emissao BETWEEN '" + _dataInicial + "' AND '" + _dataFinal + "' ");
                sb.Append("    AND MC.quantidade > 0 ");
                sb.Append("  UNION ALL ");
                sb.Append("  SELECT  codigo, CE.quantidade ");
                sb.Append("  FROM conserta_estoque AS CE ");
                sb.Append("  WHERE CE.data_emissao BETWEEN '" + _dataInicial + "' AND '" + _dataFinal + "' ");
                sb.Append("  UNION ALL ");
                sb.Append("  SELECT IINV.fk_produto as codigo, IINV.quantidade ");
                sb.Append("  FROM tb_item_inventario AS IINV INNER JOIN produto AS PROD ON IINV.fk_produto = PROD.codigo ");
                // Opening stock comes only from the chosen inventory and only for products whose
                // inativo flag is '0'.
                sb.Append("  WHERE IINV.fk_inventario = " + codigo_controle_inventario + " AND PROD.inativo = '0' ");
                sb.Append(" ) AS movimentacoes_produtos INNER JOIN produto AS PRO ON movimentacoes_produtos.codigo = PRO.codigo ");
                // Only rows whose product is marked 'Produto' and whose industria_revenda is
                // neither 'P' nor 'C' are kept. Movements of any other product never reach the
                // output.
                sb.Append("WHERE PRO.servico_produto = 'Produto' AND PRO.industria_revenda NOT IN('P', 'C') ");
                sb.Append("GROUP BY PRO.codigo ");

                cursor2 = ObtenhaComando(sb.ToString()).ObtenhaCursor(500);
                while (cursor2.Proximo())
                {
                    // The stock date is the period end as ddMMyyyy. A summed quantity of -5 is
                    // written as 0, while 3 is written as 3. The indicator field is "0" and the
                    // last field is empty.
                    listaObtencaoDados.Add(new ArrayList()
                    {
                        "K200",
                        DateTime.Parse(_dataFinal).ToString("ddMMyyyy"),
                        cursor2.ObtenhaString("codigo"),
                        (cursor2.ObtenhaDecimal("qtd_movimentada") < 0 ? Decimal.Zero : cursor2.ObtenhaDecimal("qtd_movimentada")),
                        "0",
                        ""
                    });
                }
            }
            // The second cursor is not disposed on this path.
            return listaObtencaoDados;
        }

        //-> Método necessário para a obtenção dos registros K220
        public IList<ArrayList> ObtenhaRegistroK220(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> listaObtencaoDados = new List<ArrayList>();

            return listaObtencaoDados;
        }

        /// <summary>
        /// Always returns an empty list; no K230 rows are produced.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroK230(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> listaObtencaoDados = new List<ArrayList>();

            return listaObtencaoDados;
        }

        /// <summary>
        /// Always returns an empty list; no K235 rows are produced.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroK235(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> listaObtencaoDados = new List<ArrayList>();

            return listaObtencaoDados;
        }

        /// <summary>
        /// Always returns an empty list; no K250 rows are produced.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroK250(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> listaObtencaoDados = new List<ArrayList>();
            return listaObtencaoDados;
        }

        /// <summary>
        /// Always returns an empty list; no K255 rows are produced.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroK255(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> listaObtencaoDados = new List<ArrayList>();
            return listaObtencaoDados;
        }

        /// <summary>
        /// Emits the K990 row only when block K already holds lines, using that count plus one. An
        /// empty block gets no closing row.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroK990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> listaObtencaoDados = new List<ArrayList>();
            if (documento.ObtenhaBloco("K").NumeroLinhas > 0)
            {
                listaObtencaoDados.Add(new ArrayList()
                {
                "K990",
                (1 + documento.ObtenhaBloco("K").NumeroLinhas)
            });
            }
            return listaObtencaoDados;
        }

        #endregion

        #region Método com o processamento para geração do bloco 1 do SPED FISCAL

        /// <summary>
        /// Returns one 1010 row whose thirteen indicator fields are all "N", without reading any
        /// data.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro1010(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> listaObtencaoDados = new List<ArrayList>();

            listaObtencaoDados.Add(new ArrayList()
            {
                "1010",
                "N",
		        "N",
		        "N",
		        "N",
		        "N",
		        "N",
		        "N",
		        "N",
		        "N",
		        "N",
		        "N",
		        "N",
		        "N"
            });

            return listaObtencaoDados;
        }

        /// <summary>
        /// Returns one 1001 row with indicator "0", without reading any data.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro1001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            List<ArrayList> listaObtencaoDados = new List<ArrayList>();

            listaObtencaoDados.Add(new ArrayList()
            {
                "1001",
                "0"
            });

            return listaObtencaoDados;
        }

        /// <summary>
        /// Returns one 1100 row whose eleven fields after the code are empty strings.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro1100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new List<ArrayList>()
            {
                new ArrayList()
                {
                    "1100",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
		            ""
                }
            };
        }

        /// <summary>
        /// Returns one 1105 row with six empty fields.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro1105(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new List<ArrayList>()
            {
                new ArrayList()
                {
                    "1105",
                    "",
                    "",
                    "",
                    "",
                    "",
		            ""
                }
            };
        }

        /// <summary>
        /// Returns one 1110 row with nine empty fields.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro1110(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new List<ArrayList>()
            {
                new ArrayList()
                {
                    "1110",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
		            "",
                    ""
                }
            };
        }

        /// <summary>
        /// Totals the cheque rows of the "chequeMoradia" query into a single 1200 row. If the query
        /// returns nothing, no row is emitted.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro1200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Declares a local strSQL, so unlike the G and H methods this leaves the inherited
            // strSQL field untouched.
            string strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["chequeMoradia"], _dataInicial, _dataFinal, _empresa);
            List<ArrayList> listaObtencaoDados = new List<ArrayList>();

            double valor_cheque = 0;
            double valor_credito = 0;

            bool existe = false;
            
            using (ICursor cursor = ObtenhaComando(strSQL).ObtenhaCursor())
            {
                while (cursor.Proximo())
                {
                    existe = true;
                    valor_cheque = valor_cheque + Convert.ToDouble(cursor.ObtenhaValor("valor_cheque"));
                    if (cursor.ObtenhaValor("transferencia_credito").ToString() == "1")
                    {
                        valor_credito = valor_credito + Convert.ToDouble(cursor.ObtenhaValor("valor_cheque"));
                    }
                }
            }

            if (!existe)
                return listaObtencaoDados; 

            // The adjustment code "GO090000" and the "0" status are constants. The fifth field is
            // left empty, and the last field is the difference between the two totals.
            listaObtencaoDados.Add(new ArrayList()
            {
                "1200",
                "GO090000",
                "0",                    // situação dos documentos arrecadados
                valor_cheque,
                "",
                valor_credito,
                (valor_cheque-valor_credito)
            });

            return listaObtencaoDados;
        }

        /// <summary>
        /// Lists the transferred cheques behind the 1200 credit total as one 1210 row each. It
        /// relies on the stored query text accepting an appended "and" condition after its own
        /// filter.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro1210(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            string strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["chequeMoradia"] + " and transferencia_credito = '1' ", _dataInicial, _dataFinal, _empresa);
            List<ArrayList> listaObtencaoDados = new List<ArrayList>();
            using (ICursor cursor = ObtenhaComando(strSQL).ObtenhaCursor())
            {
                while (cursor.Proximo())
                {
                    // Each cheque is reported with the fixed type "GO01", its numero_nf, its value
                    // and its num_nfe.
                    listaObtencaoDados.Add(new ArrayList()
                    {
                        "1210",
                        "GO01",                                 // tipo do documento arrecadacao
                        cursor.ObtenhaValor("numero_nf"),       // numero do documento arrecadacao
                        cursor.ObtenhaValor("valor_cheque"),    // valor da receita arrecadada
                        cursor.ObtenhaValor("num_nfe")          // numero do processo ou ato concessório segundo indicação fiscal do estado
                    });
                }
            }

            return listaObtencaoDados;
        }

        /// <summary>
        /// Returns one 1300 row with ten empty fields.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro1300(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new List<ArrayList>()
            {
                new ArrayList()
                {
                    "1300",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
		            ""
                }
            };
        }

        /// <summary>
        /// Returns one 1310 row with nine empty fields.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro1310(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new List<ArrayList>()
            {
                new ArrayList()
                {
                    "1310",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
		            "",
                    ""
                }
            };
        }

        /// <summary>
        /// Returns one 1320 row with ten empty fields.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro1320(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new List<ArrayList>()
            {
                new ArrayList()
                {
                    "1320",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
		            "",
                    ""
                }
            };
        }

        /// <summary>
        /// Returns one 1350 row with four empty fields.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro1350(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new List<ArrayList>()
            {
                new ArrayList()
                {
                    "1350",
                    "",
                    "",
                    "",
                    ""
                }
            };
        }

        /// <summary>
        /// Returns one 1360 row with two empty fields.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistro1360(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new List<ArrayList>()
            {
                new ArrayList()
                {
                    "1360",
                    "",
                    ""
                }
            };
        }
        #endregion
    }
}
