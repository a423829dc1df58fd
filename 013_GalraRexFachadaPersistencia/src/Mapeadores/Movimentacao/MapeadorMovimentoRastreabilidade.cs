/*
 * Stores traceability records (tb_rastreabilidade) and their movement history by building SQL text
 * and running it through ObtenhaComando. Inserts write the record, then read the new key with MAX
 * of the primary key, then add optional lot and stock-address rows. Stock movements change
 * quantidade_atual with an UPDATE and then record a row in tb_rastreabilidade_movimento plus a
 * link row in tb_rastreabilidade_movimento_documento; which foreign-key column that link row fills
 * depends on ETipoMovimento. Movement types are stored as short codes by ObterTipoMovimento and
 * read back by ObterTipoMovimentoEnum. Cancellation, return and delete routines first find the
 * document items, then remove link rows before movement rows. Only AcertarRastreabilidade,
 * AcertarRastreabilidadeBalanco, InserirSeparacao and AlterarRastreabilidade open their own
 * transaction; every other method runs inside whatever transaction the caller already holds.
 */
using System;
using JalteTia;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using System.Collections.Generic;
using System.Text;
using GalraRex.DominioProblema;
using GalraRex.DominioProblema.Logistica;
using GalraRex.DominioProblema.Enumeradores;
using GalraRex.DominioProblema.Movimentacao;
using GalraRex.DominioProblema.Uteis;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.FachadaPersistencia.Mapeadores.Logistica;
using JalteTia.Seguranca.Contexto;

namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao
{
    /// <summary>
    /// Derives from MapeadorAbstrato and overrides iniciar with an empty body. The class holds no
    /// fields, so nothing is carried between calls: all state lives in the database, and any method
    /// can be called in any order.
    /// </summary>
    public class MapeadorMovimentoRastreabilidade : MapeadorAbstrato
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, e.g. d'agua
        /// becomes d''agua. Null stays null, and string concatenation turns a null into nothing, so
        /// a null value is written as the empty literal ''.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// The Retorno carries the new pk_rastreabilidade in CodigoRegistro on success. A failed
        /// lot insert replaces the result, but the traceability row written before it is kept.
        /// </summary>
        public Retorno InserirRastreabilidade(IRastreabilidade rast)
        {
            StringBuilder Campos = new StringBuilder();
            StringBuilder Valores = new StringBuilder();
            Retorno ret = new Retorno();

            // Column order here must match the order of the six values appended below; the primary
            // key is left for the database to assign.
            Campos.Append("identificador,fk_produto,descricao,quantidade_inicial,quantidade_atual,data_entrada");
            Valores.Append("'" + EscaparTexto(rast.Identificador) + "',");
            Valores.Append("'" + EscaparTexto(rast.CodigoProduto) + "',");
            Valores.Append("'" + EscaparTexto(rast.Descricao) + "',");
            // decimal.ToString() follows the current culture and uses no group separators, so only
            // the decimal comma needs swapping for SQL: under a comma culture 12,5 is written as
            // 12.5.
            Valores.Append(rast.QuantidadeInicial.ToString().Replace(",", ".") + ",");
            Valores.Append(rast.QuantidadeAtual.ToString().Replace(",", ".") + ",");
            // A fixed yyyy-MM-dd pattern keeps the date literal the same under any culture; the
            // time part of DataEntrada is dropped.
            Valores.Append("'" + rast.DataEntrada.ToString("yyyy-MM-dd") + "'");
            try
            {
                // At this point CodigoRegistro briefly holds the affected-row count returned by
                // Execute; zero rows is treated as a failed insert.
                ret.CodigoRegistro = ObtenhaComando("INSERT INTO tb_rastreabilidade (" + Campos.ToString() + ") VALUES (" + Valores.ToString() + ")").Execute();
                if (ret.CodigoRegistro == 0)
                {
                    ret.Status = false;
                    ret.Mensagem = "Não foi possível inserir a rastreabilidade!";
                }
                else
                {
                    ret.Mensagem = "Rastreabilidade inserida com sucesso";
                    ret.Status = true;
                    // The highest key in the table is taken as the key of the row just inserted,
                    // so the code relies on new rows receiving larger keys than existing ones.
                    ICursor cur = ObtenhaComando("SELECT MAX(pk_rastreabilidade) AS ultimo FROM tb_rastreabilidade").ObtenhaCursor();
                    if (cur.ExisteProximo())
                    {
                        cur.Proximo();
                        ret.CodigoRegistro = cur.ObtenhaLongo("ultimo");
                        // The address link is written only for a positive address code. It is
                        // keyed by Identificador, not by the numeric key, and its outcome never
                        // changes ret.
                        if (rast.CodigoEnderecoEstoque > 0)
                            InserirEnderecoEstoqueRastreabilidade(rast);
                    }

                    // A lot row is written only when the lot number is not the empty string.
                    // CodigoVinculoRast is set first so the lot row points at the record just
                    // created.
                    if (rast.Lote.NumeroLote != "")
                    {
                        rast.Lote.CodigoVinculoRast = ret.CodigoRegistro;
                        Retorno retLote = InserirLoteRastreabilidade(rast.Lote);
                        // When the lot insert fails, its Retorno replaces the whole result, so the
                        // caller sees a failure even though the traceability row already exists.
                        if (!retLote.Status)
                            ret = retLote;    

                    }

                }
                return ret;
            }
            catch (Exception e)
            {
                // Any exception, including one from the lot or address steps, becomes a failed
                // Retorno carrying the exception message; rows written before the exception are
                // not removed here.
                return new Retorno(false, e.Message);          
            }
        }

        /// <summary>
        /// Builds a domain object from the cursor's current row. For each row it runs one extra
        /// product lookup and one lot query, so reading N rows costs 2N additional queries. It
        /// reads the codigo_endereco_estoque column, which only the query in ObterRastreabilidades
        /// provides, through a coalesce alias.
        /// </summary>
        private Rastreabilidade PreencherDominioProblema(ICursor cursor)
        {
            Rastreabilidade domRast = new Rastreabilidade();
            MapeadorProduto mapProduto = new MapeadorProduto();
            Produto prod = new Produto();

            domRast.Codigo = cursor.ObtenhaLongo("pk_rastreabilidade");
            domRast.Identificador = cursor.ObtenhaString("identificador");
            domRast.CodigoProduto = cursor.ObtenhaString("fk_produto");
            // The product name comes from a separate MapeadorProduto lookup keyed by the product
            // code stored on the row; the Produto created above is simply replaced.
            prod = mapProduto.ObterRegistro(domRast.CodigoProduto);
            domRast.DescricaoProduto = prod.Nome;
            domRast.Descricao = cursor.ObtenhaString("descricao");
            domRast.DataEntrada = cursor.ObtenhaData("data_entrada");
            domRast.QuantidadeInicial = cursor.ObtenhaDecimal("quantidade_inicial");
            domRast.QuantidadeAtual = cursor.ObtenhaDecimal("quantidade_atual");
            // ObterLoteRastreabilidade returns a blank lot when the record has none, so Lote is
            // filled on every row.
            domRast.Lote = (IRastreabilidadeLote)ObterLoteRastreabilidade(domRast.Codigo);
            domRast.CodigoEnderecoEstoque = cursor.ObtenhaLongo("codigo_endereco_estoque");
            return domRast;
        }

        /// <summary>
        /// Answers whether adding qtdRastreabilidades records of qtdUnidades each keeps the traced
        /// total within product stock. It reads three values in sequence: the current sum of record
        /// balances for the product, the estoque_negativo flag from dados_impressora, and the
        /// product's stock quantity. Example: 3 records of 10 units with 50 already traced and
        /// stock 90 gives 80 &lt;= 90, so true; with stock 75 the result is false.
        /// </summary>
        public bool VerificarEstoque(string codigoProduto, long qtdRastreabilidades, decimal qtdUnidades)
        {
            bool bolNegativo = false;
            decimal quantidadeRastreabilidades;
            decimal estoqueProduto;
            ICursor cur;
            // SUM covers every record of the product, whatever its balance.
            string strSql = "SELECT SUM(quantidade_atual) as quantidade FROM tb_rastreabilidade WHERE fk_produto = '" + EscaparTexto(codigoProduto) + "'";

            cur = ObtenhaComando(strSql).ObtenhaCursor();
            if (cur.ExisteProximo())
            {
                cur.Proximo();
                quantidadeRastreabilidades = cur.ObtenhaDecimal("quantidade");
            }
            else
                quantidadeRastreabilidades = 0;
            ((IDisposable)cur).Dispose();

            strSql = "SELECT estoque_negativo FROM dados_impressora";
            cur = ObtenhaComando(strSql).ObtenhaCursor();
            if (cur.ExisteProximo())
            {
                cur.Proximo();
                // Only the first row of dados_impressora is read, and only the value 1 counts as
                // set.
                bolNegativo = cur.ObtenhaInteiro("estoque_negativo") == 1;
            }
            ((IDisposable)cur).Dispose();

            strSql = "SELECT quantidade FROM estoque WHERE codigo_do_produto = '" + EscaparTexto(codigoProduto) + "'";
            cur = ObtenhaComando(strSql).ObtenhaCursor();
            if (cur.ExisteProximo())
            {
                cur.Proximo();
                estoqueProduto = cur.ObtenhaDecimal("quantidade");
            }
            else
                estoqueProduto = 0;
            ((IDisposable)cur).Dispose();

            // When the flag is set, the method returns true without comparing any quantities.
            if (!bolNegativo)
            {
                // decimal.Parse(long.ToString()) converts the record count into a decimal; an
                // integer string parses back under any culture. Equality with stock still passes.
                if (((decimal.Parse(qtdRastreabilidades.ToString()) * qtdUnidades) + quantidadeRastreabilidades) <= estoqueProduto)
                {
                    return true;
                }
            }
            else
                return true;

            return false;
        }

        /// <summary>
        /// Delegates the check-digit calculation to UtilitarioCalculo, creating a new instance on
        /// each call.
        /// </summary>
        private int CalcularDVEan13(string Identificador)
        {
            UtilitarioCalculo u = new UtilitarioCalculo();
            return u.CalcularDVEan13(Identificador);          
        }

        /// <summary>
        /// Builds the next record identifier as "0", the company code with at least two digits, the
        /// next key padded to nine digits, and then the check digit. Example: company 7 with next
        /// key 125 gives 007000000125 plus its digit, 13 characters in all; a three-digit company
        /// code makes the result one character longer.
        /// </summary>
        public string ObterIdentificador(int codigoEmpresa)
        {
            string Identificador = "0" + codigoEmpresa.ToString("00");
            // The next key is predicted as MAX+1 before any insert; coalesce makes it 1 on an
            // empty table. The query does not reserve the number.
            string strSql = "SELECT coalesce(MAX(pk_rastreabilidade), 0) + 1 AS proximo FROM tb_rastreabilidade ";
            ICursor cur = ObtenhaComando(strSql).ObtenhaCursor();
            if (cur.ExisteProximo())
            {
                cur.Proximo();
                Identificador += cur.ObtenhaLongo("proximo").ToString("000000000");
            }
            else
                Identificador += 1.ToString("000000000");
            ((IDisposable)cur).Dispose();
            int DV = 0;
            DV = CalcularDVEan13(Identificador);
            return Identificador + DV.ToString();
        }

        /// <summary>
        /// An empty Produto or Rastreabilidade argument means that filter is not applied.
        /// ApenasQuantidadeAtual keeps only records whose balance is above zero. The INNER JOIN
        /// drops records whose product code has no produto row. The LEFT JOIN on the address table,
        /// matched by identifier, returns a record once for each address row it has, and returns 0
        /// as the address code when it has none.
        /// </summary>
        public List<IRastreabilidade> ObterRastreabilidades(string Produto, string Rastreabilidade = "", bool ApenasQuantidadeAtual = false)
        {
            List<IRastreabilidade> rast = new List<IRastreabilidade>();
            StringBuilder SQL = new StringBuilder();

            SQL.Append(" SELECT R.*,P.descricao as prod, coalesce(eer.fk_endereco_estoque, 0) as codigo_endereco_estoque ");
            SQL.Append(" FROM tb_rastreabilidade AS R ");
            SQL.Append(" INNER JOIN produto AS P ON R.fk_produto = P.codigo ");
            SQL.Append(" LEFT JOIN tb_endereco_estoque_rastreabilidade eer on eer.fk_rastreabilidade = R.identificador ");
            SQL.Append(" WHERE P.codigo <> '' ");

            if (Produto != "")
                SQL.Append(" AND fk_produto = '" + EscaparTexto(Produto) + "' ");
            if (Rastreabilidade != "")
                SQL.Append(" AND identificador = '" + EscaparTexto(Rastreabilidade) + "' ");
            if (ApenasQuantidadeAtual)
                SQL.Append(" AND quantidade_atual > 0 ");

            ICursor cur = ObtenhaComando(SQL.ToString()).ObtenhaCursor();
            if (cur.ExisteProximo())
            {
                // As everywhere in this class, Proximo is called before each row is read, and its
                // result ends the loop; PreencherDominioProblema runs once per row.
                while (cur.Proximo())
                {
                    rast.Add(PreencherDominioProblema(cur));
                }
            }
            return rast;
        }

        /// <summary>
        /// Status mirrors the product's controlar_rastreabilidade flag. An unknown product code
        /// returns the Retorno from the parameterless constructor, not an explicit false, and a
        /// query error returns false with the error message.
        /// </summary>
        public Retorno VerificarProdutoRastreabilidade(string codigo)
        {
            Retorno ret = new Retorno();
            StringBuilder SQL = new StringBuilder();

            SQL.Append("SELECT controlar_rastreabilidade FROM produto WHERE codigo = '" + EscaparTexto(codigo) + "'");
            try
            {
                ICursor cur = ObtenhaComando(SQL.ToString()).ObtenhaCursor();
                if (cur.ExisteProximo())
                {
                    cur.Proximo();
                    ret = new Retorno(cur.ObtenhaBoleano("controlar_rastreabilidade"));
                }
            }
            catch(Exception e)
            {
                ret = new Retorno(false, e.Message);
            }
            return ret;
        }

        /// <summary>
        /// Status is true when at least one record already uses this identifier; only row existence
        /// is checked.
        /// </summary>
        public Retorno VerificarUsoIdentificador(string Identificador)
        {
            StringBuilder SQL = new StringBuilder();
            bool bolExiste = false;

            SQL.Append("SELECT * FROM tb_rastreabilidade WHERE identificador = '" + EscaparTexto(Identificador) + "'");
            bolExiste = ObtenhaComando(SQL.ToString()).ObtenhaCursor().ExisteProximo();

            return new Retorno(bolExiste);
        }

        /// <summary>
        /// Subtracts inside the UPDATE, so the arithmetic runs on the stored value rather than on a
        /// value read earlier. No balance check happens here;
        /// VerificarDisponibilidadeRastreabilidadeItem is the separate check. Status is true when a
        /// row was updated, so an unknown key gives false.
        /// </summary>
        public Retorno UsarRastreabilidade(long Rastreabilidade, decimal QuantidadeUsada)
        {
            StringBuilder SQL = new StringBuilder();

            SQL.Append("UPDATE tb_rastreabilidade SET quantidade_atual = (quantidade_atual - " + QuantidadeUsada.ToString().Replace(",", ".") + ")");
            SQL.Append(" WHERE pk_rastreabilidade = " + Rastreabilidade.ToString());

            try
            {
                return new Retorno(ObtenhaComando(SQL.ToString()).Execute() > 0);
            }
            catch(Exception e)
            {
                return new Retorno(false, e.Message);
            }
        }

        /// <summary>
        /// The reverse of UsarRastreabilidade: adds the quantity back to the stored balance. The
        /// same rules apply: the dot replaces the decimal comma, and Status is true only when a row
        /// changed.
        /// </summary>
        public Retorno VoltarRastreabilidade(long Rastreabilidade, decimal Quantidade)
        {
            StringBuilder SQL = new StringBuilder();

            SQL.Append("UPDATE tb_rastreabilidade SET quantidade_atual = (quantidade_atual + " + Quantidade.ToString().Replace(",",".") + ")");
            SQL.Append("WHERE pk_rastreabilidade = " + Rastreabilidade.ToString());

            try
            {
                return new Retorno(ObtenhaComando(SQL.ToString()).Execute() > 0);
            }
            catch(Exception e)
            {
                return new Retorno(false, e.Message);
            }
        }

        /// <summary>
        /// Writes a movement in two inserts: first the movement row (record key, quantity, date),
        /// then a document link row holding the type code, the new movement key, the logged-in
        /// company and, for most types, the document item key. If the second insert fails, the
        /// first row stays, and the method returns false.
        /// </summary>
        public Retorno InserirMovimentoRastreabilidade(RastreabilidadeMovimento rastMov)
        {
            StringBuilder Campos = new StringBuilder();
            StringBuilder Valores = new StringBuilder();

            Campos.Append("fk_rastreabilidade,quantidade,data_movimento");
            Valores.Append(rastMov.Rastreabilidade.ToString() + ", ");
            Valores.Append(rastMov.Quantidade.ToString().Replace(",",".") + ", ");
            Valores.Append("'" + rastMov.DataDocumento.ToString("yyyy-MM-dd") + "' ");

            try
            {
                // Concatenating a StringBuilder with a string calls its ToString, so the column
                // and value lists are inserted as text.
                int i = ObtenhaComando("INSERT INTO tb_rastreabilidade_movimento (" + Campos + ") VALUES ( " + Valores + ")").Execute();
                if (i > 0)
                {
                    long lngCodigoMovimento = 0;
                    // As in InserirRastreabilidade, the highest key is taken as the key of the row
                    // just written; it stays 0 if the cursor is empty.
                    ICursor cur = ObtenhaComando("SELECT MAX(" + "pk_rastreabilidade_movimento" + ") AS ultimo FROM " + "tb_rastreabilidade_movimento").ObtenhaCursor();
                    if (cur.ExisteProximo())
                    {
                        cur.Proximo();
                        lngCodigoMovimento = cur.ObtenhaLongo("ultimo");
                    }

                    Campos.Clear();
                    Campos.Append("tipo_movimentacao,fk_rastreabilidade_movimento,fk_empresa");
                    // The optional item column and the optional item value below must agree.
                    // AcertoEstoque and BalancoContagem get no column from
                    // ObterCampoVinculoMovimento and are also the two types that skip the value. A
                    // new type that returns "" there must be added to that exclusion too, or the
                    // column and value counts stop matching.
                    Campos.Append(ObterCampoVinculoMovimento(rastMov.TipoMovimento));
                    Valores.Clear();
                    Valores.Append("'" + ObterTipoMovimento(rastMov.TipoMovimento) + "', ");
                    Valores.Append(lngCodigoMovimento.ToString() + ", ");
                    // The company code comes from the session item "EmpresaLogada", so a logged-in
                    // session must be present when this runs.
                    Valores.Append(ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo);
                    if (rastMov.TipoMovimento != ETipoMovimento.AcertoEstoque && rastMov.TipoMovimento != ETipoMovimento.BalancoContagem)
                        Valores.Append("," + rastMov.ItemMovimento.ToString());

                    i = ObtenhaComando("INSERT INTO tb_rastreabilidade_movimento_documento (" + Campos + ") VALUES (" + Valores + ")").Execute();

                    return new Retorno(i > 0);
                }
                else
                    return new Retorno(false,"Não foi possível criar o movimento!");
            }
            catch(Exception e)
            {
                return new Retorno(false,e.Message);
            }
        }

        /// <summary>
        /// Maps a movement type to the link-table column that holds its document item key, with a
        /// leading comma ready to append to the column list. Venda and DevolucaoCompra share
        /// fk_item_saida, and every industry type uses fk_apontamento_produto. Types not listed,
        /// such as AcertoEstoque and BalancoContagem, get "" and so store no item key.
        /// </summary>
        private string ObterCampoVinculoMovimento(ETipoMovimento eTipoMovimento)
        {
            switch (eTipoMovimento)
            {
                case ETipoMovimento.Venda:
                case ETipoMovimento.DevolucaoCompra:
                    return ",fk_item_saida";
                case ETipoMovimento.Compra:
                case ETipoMovimento.ConferenciaCompra:
                case ETipoMovimento.EntradaPorCompra:
                    return ",fk_item_entrada";
                case ETipoMovimento.DevolucaoVenda:
                    return ",fk_item_devolvida";
                case ETipoMovimento.Canceladas:
                case ETipoMovimento.VendaCancelada:
                case ETipoMovimento.DevolucaoVendaCancelada:
                    return ",fk_item_cancelada";
                case ETipoMovimento.Orcamento:
                case ETipoMovimento.PedidoAberto:
                case ETipoMovimento.SeparacaoEstoque:
                    return ",fk_item_orcamento";
                case ETipoMovimento.IndustriaEntradaPA:
                case ETipoMovimento.IndustriaSaidaMP:
                case ETipoMovimento.IndustriaSaidaPI:
                case ETipoMovimento.IndustriaEntradaRefugo:
                case ETipoMovimento.IndustriaSaidaRefugo:
                case ETipoMovimento.IndustriaCancelSaidaPA:
                    return ",fk_apontamento_produto";
            }
            return "";
        }

        /// <summary>
        /// Wraps one record into a movement. The movement date is taken from DataEntrada and the
        /// quantity from QuantidadeAtual, so callers set those two fields before calling, for
        /// example DateTime.Now and the changed amount in AcertarRastreabilidade.
        /// </summary>
        public Retorno LancarMovimento(IRastreabilidade rast, long Item, ETipoMovimento eTipo)
        {
            RastreabilidadeMovimento rastMov = new RastreabilidadeMovimento();

            rastMov.DataDocumento = rast.DataEntrada;
            rastMov.Quantidade = rast.QuantidadeAtual;
            rastMov.Rastreabilidade = rast.Codigo;
            rastMov.ItemMovimento = Item;
            rastMov.TipoMovimento = eTipo;

            return InserirMovimentoRastreabilidade(rastMov);
        }

        /// <summary>
        /// The inverse of ObterTipoMovimento for the codes read from tipo_movimentacao; every code
        /// produced there maps back to its type. Any other string, including empty, falls back to
        /// Orcamento, the same as "OR". Both switches must be changed together.
        /// </summary>
        private ETipoMovimento ObterTipoMovimentoEnum(string tipoMovimento)
        {
            switch (tipoMovimento)
            {
                case "AC":
                    return ETipoMovimento.AcertoEstoque;
                case "S":
                    return ETipoMovimento.Venda;
                case "E":
                    return ETipoMovimento.Compra;
                case "DV":
                    return ETipoMovimento.DevolucaoVenda;
                case "DC":
                    return ETipoMovimento.DevolucaoCompra;
                case "C":
                    return ETipoMovimento.Canceladas;
                case "VC":
                    return ETipoMovimento.VendaCancelada;
                case "OR":
                    return ETipoMovimento.Orcamento;
                case "PA":
                    return ETipoMovimento.PedidoAberto;
                case "SE":
                    return ETipoMovimento.SeparacaoEstoque;
                case "CE":
                    return ETipoMovimento.ConferenciaCompra;
                case "EC":
                    return ETipoMovimento.EntradaPorCompra;
                case "RV":
                    return ETipoMovimento.DevolucaoVendaCancelada;
                case "EA":
                    return ETipoMovimento.IndustriaEntradaPA;
                case "SM":
                    return ETipoMovimento.IndustriaSaidaMP;
                case "SI":
                    return ETipoMovimento.IndustriaSaidaPI;
                case "ER":
                    return ETipoMovimento.IndustriaEntradaRefugo;
                case "SR":
                    return ETipoMovimento.IndustriaSaidaRefugo;
                case "CI":
                    return ETipoMovimento.IndustriaCancelSaidaPA;
                case "B":
                    return ETipoMovimento.BalancoContagem;
                default:
                    return ETipoMovimento.Orcamento;
            }
        }

        /// <summary>
        /// Produces the codes stored in tipo_movimentacao. The same literals are compared directly
        /// in SQL by Processar, ObterMovimentacoesRastreabilidade, VerificarPermissaoAlteracao and
        /// the purchase-check methods, so changing a code means changing those queries as well.
        /// Unlisted values fall back to "OR".
        /// </summary>
        public string ObterTipoMovimento(ETipoMovimento enumTipoMovimento)
        {
            switch (enumTipoMovimento)
            {
                case ETipoMovimento.AcertoEstoque:
                    return "AC";
                case ETipoMovimento.Venda:
                    return "S";
                case ETipoMovimento.Compra:
                    return "E";
                case ETipoMovimento.DevolucaoVenda:
                    return "DV";
                case ETipoMovimento.DevolucaoCompra:
                    return "DC";
                case ETipoMovimento.Canceladas:
                    return "C";
                case ETipoMovimento.VendaCancelada:
                    return "VC";
                case ETipoMovimento.DevolucaoVendaCancelada:
                    return "RV";
                case ETipoMovimento.Orcamento:
                    return "OR";
                case ETipoMovimento.PedidoAberto:
                    return "PA";
                case ETipoMovimento.SeparacaoEstoque:
                    return "SE";
                case ETipoMovimento.ConferenciaCompra:
                    return "CE";
                case ETipoMovimento.EntradaPorCompra:
                    return "EC";
                case ETipoMovimento.IndustriaEntradaPA:
                    return "EA";
                case ETipoMovimento.IndustriaSaidaMP:
                    return "SM";
                case ETipoMovimento.IndustriaSaidaPI:
                    return "SI";
                case ETipoMovimento.IndustriaEntradaRefugo:
                    return "ER";
                case ETipoMovimento.IndustriaSaidaRefugo:
                    return "SR";
                case ETipoMovimento.IndustriaCancelSaidaPA:
                    return "CI";
                case ETipoMovimento.BalancoContagem:
                    return "B";
                default:
                    return "OR";
            }
        }


        /// <summary>
        /// Records an entry for a document item and returns the records that were fully recorded
        /// and logged. A record that already has an identifier is inserted as given. A record with
        /// an empty identifier is a template, expanded into QuantidadeRastreabilidades new records
        /// with generated identifiers. Processing stops at the first failure and returns the list
        /// built so far; rows already written stay. The message built on ret is not returned, so a
        /// caller notices a stop only when the returned list is shorter than it expected.
        /// </summary>
        public List<IRastreabilidade> LancarRastreabilidadesEntrada(List<IRastreabilidade> rasts, long Item, ETipoMovimento eTipo)
        {
            Retorno ret = new Retorno();
            List<IRastreabilidade> rastsComRetorno = new List<IRastreabilidade>();

            foreach (IRastreabilidade rast in rasts)
            {
                if (rast.Identificador != "")
                {
                    ret = InserirRastreabilidade(rast);
                    if (!ret.Status)
                    {
                        ret = GravarLogSenha(new LogSenha(DateTime.Now, "Rastreabilidade - Inconsistência do lançamento: " + rast.Identificador + " Qtde: " + rast.QuantidadeAtual.ToString() + " Item: " + Item.ToString() + " Tipo: " + ObterTipoMovimento(eTipo), "Rastreabilidade Entrada"));
                        ret.Mensagem = "Rastreabilidade - Inconsistência do lançamento: " + rast.Identificador + " Qtde: " + rast.QuantidadeAtual.ToString() + " Item: " + Item.ToString();
                        return rastsComRetorno; 
                    }
                    // The key returned by InserirRastreabilidade is copied onto the record so the
                    // movement row points at it.
                    rast.Codigo = ret.CodigoRegistro;
                    ret = LancarMovimento(rast, Item, eTipo);
                    if (!ret.Status)
                    {
                        ret = GravarLogSenha(new LogSenha(DateTime.Now,"Movimento Rastreabilidade - Inconsistência do lançamento: " + rast.Identificador + " Qtde: " + rast.QuantidadeAtual.ToString() + " Item: " + Item.ToString() + " Tipo: " + ObterDescricaoTipoMovimento(eTipo),"Rastreabilidade Entrada"));
                        ret.Mensagem = "Movimento Rastreabilidade - Inconsistência do lançamento: " + rast.Identificador + " Qtde: " + rast.QuantidadeAtual.ToString() + " Item: " + Item.ToString();
                        return rastsComRetorno;
                    }

                    ret = GravarLogSenha(new LogSenha(DateTime.Now, "Ratreabilidade Inserida: " + rast.Identificador + " Qtde: " + rast.QuantidadeAtual.ToString() + " Item: " + Item.ToString() + " Tipo: " + ObterDescricaoTipoMovimento(eTipo), "Rastreabilidade Entrada"));
                    // A record is added to the result only when its log entry was written as well.
                    if (ret.Status)
                        rastsComRetorno.Add(rast);
                }
                else
                {
                    // Template expansion. Example: QuantidadeRastreabilidades 3 creates three
                    // records, each copying the template's QuantidadeInicial and QuantidadeAtual,
                    // and each getting its own identifier. A count of zero or less creates none.
                    long i = 1;
                    while (i <= rast.QuantidadeRastreabilidades)
                    {
                        Rastreabilidade rastNew = new Rastreabilidade();
                        rastNew.DataEntrada = rast.DataEntrada;
                        rastNew.Descricao = rast.Descricao;
                        rastNew.CodigoProduto = rast.CodigoProduto;
                        rastNew.QuantidadeInicial = rast.QuantidadeInicial;
                        // All new records share the template's lot object. InserirRastreabilidade
                        // sets its CodigoVinculoRast to each new key before writing the lot row,
                        // so each record gets its own lot row with the same number, and the shared
                        // object ends up pointing at the last record.
                        rastNew.Lote = rast.Lote;
                        rastNew.CodigoEnderecoEstoque = rast.CodigoEnderecoEstoque;
                        // A purchase being checked (ConferenciaCompra) is stored with a zero
                        // balance; FinalizarConferenciaCompra later sets the balance to
                        // quantidade_inicial.
                        if (eTipo == ETipoMovimento.ConferenciaCompra)
                            rastNew.QuantidadeAtual = 0;
                        else
                            rastNew.QuantidadeAtual = rast.QuantidadeAtual;
                        // The identifier uses the session company code, cast to int for
                        // ObterIdentificador.
                        rastNew.Identificador = ObterIdentificador((int)ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo);

                        ret = InserirRastreabilidade(rastNew);
                        // Codigo is assigned before the status check, so a failed insert leaves
                        // whatever CodigoRegistro the failure path produced.
                        rastNew.Codigo = ret.CodigoRegistro;
                        if (!ret.Status)
                        {
                            ret = GravarLogSenha(new LogSenha(DateTime.Now, "Rastreabilidade - Inconsistência do lançamento: " + rastNew.Identificador + " Qtde: " + rastNew.QuantidadeAtual.ToString() + " Item: " + Item.ToString() + " Tipo: " + ObterTipoMovimento(eTipo), "Rastreabilidade Entrada"));
                            ret.Mensagem = "Rastreabilidade - Inconsistência do lançamento: " + rastNew.Identificador + " Qtde: " + rastNew.QuantidadeAtual.ToString() + " Item: " + Item.ToString();
                            return rastsComRetorno;
                        }

                        // After the zero-balance insert, the full quantity is put back on the
                        // object so the movement row still records the real amount.
                        if (eTipo == ETipoMovimento.ConferenciaCompra)
                            rastNew.QuantidadeAtual = rast.QuantidadeAtual;

                        ret = LancarMovimento(rastNew, Item, eTipo);
                        if (!ret.Status)
                        {
                            ret = GravarLogSenha(new LogSenha(DateTime.Now, "Movimento Rastreabilidade - Inconsistência do lançamento: " + rast.Identificador + " Qtde: " + rast.QuantidadeAtual.ToString() + " Item: " + Item.ToString() + " Tipo: " + ObterDescricaoTipoMovimento(eTipo), "Rastreabilidade Entrada"));
                            ret.Mensagem = "Movimento Rastreabilidade - Inconsistência do lançamento: " + rast.Identificador + " Qtde: " + rast.QuantidadeAtual.ToString() + " Item: " + Item.ToString();
                            return rastsComRetorno;
                        }

                        ret = GravarLogSenha(new LogSenha(DateTime.Now, "Ratreabilidade Inserida: " + rastNew.Identificador + " Qtde: " + rastNew.QuantidadeAtual.ToString() + " Item: " + Item.ToString() + " Tipo: " + ObterDescricaoTipoMovimento(eTipo), "Rastreabilidade Entrada"));
                        ret.CodigoRegistro = rastNew.Codigo;
                        if (ret.Status)
                            rastsComRetorno.Add(rastNew);
                        i++;
                    }
                }
            }
            return rastsComRetorno;
        }

        /// <summary>
        /// For each record, the balance is reduced first and then the movement is recorded.
        /// Orcamento skips the reduction and only records the movement. The result is the last
        /// step's Retorno, normally the last log write; an empty list returns a fresh Retorno.
        /// </summary>
        public Retorno LancarRastreabilidadesSaida(List<IRastreabilidade> rasts, long Item, ETipoMovimento eTipo)
        {
            Retorno ret = new Retorno();
            foreach (IRastreabilidade rast in rasts)
            {
                if (eTipo != ETipoMovimento.Orcamento)
                {
                    // Math.Abs means a record carrying a negative quantity still reduces the
                    // balance. Example: QuantidadeAtual -4 lowers the balance by 4, and the
                    // movement row stores -4 as given.
                    ret = UsarRastreabilidade(rast.Codigo, Math.Abs(rast.QuantidadeAtual));
                    if (!ret.Status)
                        return ret;
                }

                    ret = LancarMovimento(rast, Item, eTipo);
                    if (!ret.Status)
                    {
                        ret = GravarLogSenha(new LogSenha(DateTime.Now, "Movimento Rastreabilidade - Inconsistência do lançamento: " + rast.Identificador + " Qtde: " + rast.QuantidadeAtual.ToString() + " Item: " + Item.ToString() + " Tipo: " + ObterDescricaoTipoMovimento(eTipo), "Rastreabilidade Saida"));
                        ret.Mensagem = "Movimento Rastreabilidade - Inconsistência do lançamento: " + rast.Identificador + " Qtde: " + rast.QuantidadeAtual.ToString() + " Item: " + Item.ToString();
                        return ret;
                    }
                    ret = GravarLogSenha(new LogSenha(DateTime.Now, "Ratreabilidade utilizada: " + rast.Identificador + " Qtde: " + rast.QuantidadeAtual.ToString() + " Item: " + Item.ToString() + " Tipo: " + ObterDescricaoTipoMovimento(eTipo), "Rastreabilidade Saída"));
            }
            return ret;
        }

        /// <summary>
        /// Moves the link rows of an order item over to its sale item: the type becomes 'S' and
        /// fk_item_saida is set, while fk_item_orcamento is left in place. Status is true when at
        /// least one row changed.
        /// </summary>
        public Retorno AtualizarMovimentoFinalizacaoSaida(long ItemVenda, long ItemPedido)
        {
            string strDados;
            strDados = " tipo_movimentacao = 'S',fk_item_saida = " + ItemVenda.ToString();

            try
            {
                int i = ObtenhaComando("UPDATE tb_rastreabilidade_movimento_documento SET " + strDados + " WHERE fk_item_orcamento = " + ItemPedido.ToString()).Execute();
                return new Retorno(i > 0);
            }
            catch (Exception e)
            {
                return new Retorno(false,e.Message);
            }
        }

        /// <summary>
        /// DevolucaoVenda and Canceladas add the quantity back; every other type subtracts it. The
        /// status of that balance update only decides whether its log entry is written; the
        /// movement is recorded either way, and only a failed movement stops the loop.
        /// </summary>
        public Retorno LancarRastreabilidadesDevolucao(List<Rastreabilidade> rasts, long Item, ETipoMovimento eTipo)
        {
            Retorno ret = new Retorno();

            foreach (Rastreabilidade rast in rasts)
            {
                if (eTipo == ETipoMovimento.DevolucaoVenda || eTipo == ETipoMovimento.Canceladas)
                {
                    ret = VoltarRastreabilidade(rast.Codigo, rast.QuantidadeAtual);
                    if (ret.Status)
                        ret = GravarLogSenha(new LogSenha(DateTime.Now,"Ratreabilidade Retornada: " + rast.Identificador + " Qtde: " + rast.QuantidadeAtual.ToString() + " Item: " + Item.ToString() + " Tipo: " + ObterDescricaoTipoMovimento(eTipo),"Rastreabilidade Devolução"));
                }
                else
                {
                    ret = UsarRastreabilidade(rast.Codigo, rast.QuantidadeAtual);
                    if (ret.Status)
                        ret = GravarLogSenha(new LogSenha(DateTime.Now, "Ratreabilidade Utilizada: " + rast.Identificador + " Qtde: " + rast.QuantidadeAtual.ToString() + " Item: " + Item.ToString() + " Tipo: " + ObterDescricaoTipoMovimento(eTipo),"Rastreabilidade Devolução"));
                }

                ret = LancarMovimento(rast, Item, eTipo);
                if (!ret.Status)
                {
                    ret = GravarLogSenha(new LogSenha(DateTime.Now, "Movimento Rastreabilidade - Inconsistência do lançamento: " + rast.Identificador + " Qtde: " + rast.QuantidadeAtual.ToString() + " Item: " + Item.ToString() + " Tipo: " + ObterTipoMovimento(eTipo),"Rastreabilidade Devoluçao"));
                    ret.Mensagem = "Movimento Rastreabilidade - Inconsistência do lançamento: " + rast.Identificador + " Qtde: " + rast.QuantidadeAtual.ToString() + " Item: " + Item.ToString();
                    return ret;
                }

                ret = GravarLogSenha(new LogSenha(DateTime.Now, "Ratreabilidade utilizada: " + rast.Identificador + " Qtde: " + rast.QuantidadeAtual.ToString() + " Item: " + Item.ToString() + " Tipo: " + ObterTipoMovimento(eTipo),"Rastreabilidade Devolução"));
            }

            return ret;
        }

        /// <summary>
        /// Undoes the records attached to a sale item. bolSeparacao looks them up through the
        /// matching order item as SeparacaoEstoque; otherwise they are found as Venda. When
        /// bolRetornoRastreabilidade is set, each balance is restored and a Canceladas movement is
        /// written; otherwise only a DevolucaoVendaCancelada movement is written. The item's
        /// original link and movement rows are then deleted, and the result of that deletion is
        /// returned.
        /// </summary>
        public Retorno LancarRastreabilidadesCancelada(long lngCodigoItem, bool bolSeparacao, bool bolRetornoRastreabilidade)
        {
            Retorno ret = new Retorno();
            List<IRastreabilidade> rasts = new List<IRastreabilidade>();
            if (bolSeparacao)
                rasts = ObterRastreabilidadesItem(ObterCodigoItemOR(lngCodigoItem), ETipoMovimento.SeparacaoEstoque); 
            else
                rasts = ObterRastreabilidadesItem(lngCodigoItem, ETipoMovimento.Venda);
            
            
            try
            {
                foreach(IRastreabilidade rast in rasts)
                {
                    if (bolRetornoRastreabilidade)
                    {
                        // The quantity restored is the movement quantity, because
                        // ObterRastreabilidadesItem fills QuantidadeAtual from the movement row
                        // for Venda and SeparacaoEstoque. A sale of 5 from a record therefore puts
                        // exactly 5 back.
                        ret = VoltarRastreabilidade(rast.Codigo, rast.QuantidadeAtual);
                        if (!ret.Status) return ret;                    

                        ret = LancarMovimento(rast, lngCodigoItem, ETipoMovimento.Canceladas);
                        if (!ret.Status) return ret;

                        ret = GravarLogSenha(new LogSenha(DateTime.Now,"Ratreabilidade Retornada Cancelamento: " + rast.Identificador + " Qtde: " + rast.QuantidadeAtual.ToString() + " Item: " + lngCodigoItem.ToString() + " Tipo: " + ObterTipoMovimento(ETipoMovimento.DevolucaoVendaCancelada),"Rastreabilidade Cancelamento"));
                    }
                    else
                        ret = LancarMovimento(rast, lngCodigoItem, ETipoMovimento.DevolucaoVendaCancelada); 
                         
                    if (!ret.Status) return ret;

                    // This log entry is written for every record, so the restoring branch logs
                    // twice per record.
                    ret = GravarLogSenha(new LogSenha(DateTime.Now, "Ratreabilidade Retornada Cancelamento: " + rast.Identificador + " Qtde: " + rast.QuantidadeAtual.ToString() + " Item: " + lngCodigoItem.ToString() + " Tipo: " + ObterTipoMovimento(ETipoMovimento.DevolucaoVendaCancelada), "Rastreabilidade Cancelamento"));
                }
                if (bolSeparacao )
                    ret = ExcluirMovimentoRastreabilidadeItem(lngCodigoItem, ETipoMovimento.SeparacaoEstoque);
                else
                    ret = ExcluirMovimentoRastreabilidadeItem(lngCodigoItem, ETipoMovimento.Venda);

            }
            catch(Exception e)
            {
                return new Retorno(false,e.Message);
            }

            return ret;
        }

        /// <summary>
        /// Creates records again for a cancelled sale. A record with an identifier is inserted as a
        /// new row and moved as Canceladas. A record without one expands into
        /// QuantidadeRastreabilidades new records moved as VendaCancelada. The first failure is
        /// returned at once; earlier inserts are kept.
        /// </summary>
        public Retorno LancarRetornoCancelamento(List<Rastreabilidade> rasts, long lngItem)
        {
            Retorno ret = new Retorno();

            foreach (Rastreabilidade rast in rasts)
            {
                if (rast.Identificador != "")
                {
                    ret = InserirRastreabilidade(rast);
                    if (!ret.Status)
                        return ret;

                    rast.Codigo = ret.CodigoRegistro;
                    ret = LancarMovimento(rast, lngItem, ETipoMovimento.Canceladas);
                    if (!ret.Status)
                        return ret;
                    ret = GravarLogSenha(new LogSenha(DateTime.Now, "Ratreabilidade Inserida Cancelamento: " + rast.Identificador + " Qtde: " + rast.QuantidadeAtual.ToString() + " Item: " + lngItem.ToString() + " Tipo: " + ObterTipoMovimento(ETipoMovimento.Canceladas), "Rastreabilidade Cancelamento"));
                }
                else
                {
                    for (long i = 1; i <= rast.QuantidadeRastreabilidades; i++)
                    {
                        Rastreabilidade rastNew = new Rastreabilidade();
                        rastNew.DataEntrada = rast.DataEntrada;
                        rastNew.Descricao = rast.Descricao;
                        rastNew.CodigoProduto = rast.CodigoProduto;
                        rastNew.QuantidadeInicial = rast.QuantidadeInicial;
                        rastNew.QuantidadeAtual = rast.QuantidadeAtual;
                        // Here the company code comes from a new Credencial instance, while
                        // LancarRastreabilidadesEntrada reads it from the session.
                        rastNew.Identificador = ObterIdentificador((int)new JalteTia.Seguranca.Autenticacao.Credencial().CodigoEmpresa);

                        ret = InserirRastreabilidade(rastNew);
                        if (!ret.Status)
                            return ret;

                        rastNew.Codigo = ret.CodigoRegistro;
                        ret = LancarMovimento(rastNew, lngItem, ETipoMovimento.VendaCancelada);
                        if (!ret.Status)
                            return ret;

                        ret = GravarLogSenha(new LogSenha(DateTime.Now, "Ratreabilidade Inserida Cancelamento: " + rastNew.Identificador + " Qtde: " + rastNew.QuantidadeAtual.ToString() + " Item: " + lngItem.ToString() + " Tipo: " + ObterTipoMovimento(ETipoMovimento.Canceladas), "Rastreabilidade Cancelamento"));
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// For each record of a cancelled industry entry, adds the quantity back and records a
        /// movement of the given type. Stops at the first failed step, and turns exceptions into a
        /// failed Retorno.
        /// </summary>
        public Retorno LancarRetornoRastreabilidadesCancelamentoIndustria(List<IRastreabilidade> movRast, long lngCodigoItem, ETipoMovimento eTipo)
        {
            Retorno ret = new Retorno();
            try
            {
                foreach (IRastreabilidade rast in movRast)
                {
                    ret = VoltarRastreabilidade(rast.Codigo, rast.QuantidadeAtual);
                    if (!ret.Status) return ret;

                    ret = LancarMovimento(rast, lngCodigoItem, eTipo);
                    if (!ret.Status) return ret;

                    ret = GravarLogSenha(new LogSenha(DateTime.Now, "Ratreabilidade Retornada Cancelamento: " + rast.Identificador + " Qtde: " + rast.QuantidadeAtual.ToString() + " Item: " + lngCodigoItem.ToString() + " Tipo: " + ObterDescricaoTipoMovimento(eTipo), "Rastreabilidade Cancelamento"));
                }
            }
            catch (Exception e)
            {
                return new Retorno(false, e.Message);
            }

            return ret;
        }

        /// <summary>
        /// Cancels the traceability of every item of a sale document, found by sequence. In
        /// separation mode the items are order items, each translated to its sale item. Items with
        /// matching entries in colRastreabilidadesLancadas get new records and a cancellation
        /// without balance return; the rest get their balances restored. Only the last item's
        /// result is returned.
        /// </summary>
        public Retorno LancarCancelamentoRastreabilidades(List<Rastreabilidade> colRastreabilidadesLancadas, long lngSequencia, bool bolSeparacao = false)
        {
            Retorno ret = new Retorno();
            List<long> colItens;
            long i = 1;

            if (bolSeparacao)
                colItens = ObterCodigosItens(lngSequencia, ETipoMovimento.SeparacaoEstoque);
            else
                colItens = ObterCodigosItens(lngSequencia, ETipoMovimento.Venda);

            // The counter starts at 0 here; its earlier value of 1 is never used.
            i = 0;
            while(i < colItens.Count)
            {
                string strCodigoItem;
                if (bolSeparacao)
                    strCodigoItem = ObterCodigoItemVenda(colItens[(int)i]).ToString();
                else
                    strCodigoItem = colItens[(int)i].ToString();
               
                // Entries are matched by comparing their Codigo with the item key, so callers put
                // the item key in Codigo. The lambdas read i while Exists and FindAll run, which
                // is still within this pass.
                if (colRastreabilidadesLancadas.Exists(e => e.Codigo == colItens[(int)i]))
                {
                    // The Retorno from LancarRetornoCancelamento is overwritten by the next call,
                    // so only the cancellation result is kept.
                    ret = LancarRetornoCancelamento(colRastreabilidadesLancadas.FindAll(e => e.Codigo == colItens[(int)i]), long.Parse(strCodigoItem));
                    ret = LancarRastreabilidadesCancelada(long.Parse(strCodigoItem), bolSeparacao, false);
                }
                else
                    ret = LancarRastreabilidadesCancelada(long.Parse(strCodigoItem), bolSeparacao, true); 
                
                i++;
            }

            return ret;
        }

        /// <summary>
        /// Deletes the link and movement rows of one document item. The movement keys are read
        /// first, because that query joins through the link rows that are about to be deleted.
        /// Deleting no link rows returns false. Types without a case leave the WHERE clause empty,
        /// which SQL rejects, and the catch turns that into a failed Retorno.
        /// </summary>
        private Retorno ExcluirMovimentoRastreabilidadeItem(long CodigoItem, ETipoMovimento eTipo)
        {
            Retorno ret = new Retorno();
            List<long> Codigos;
            long Item;

            // SeparacaoEstoque arrives with a sale item key, which is translated here to the
            // matching order item key.
            if (eTipo == ETipoMovimento.SeparacaoEstoque)
                Item = ObterCodigoItemOR(CodigoItem);
            else
                Item = CodigoItem;

            Codigos = ObterCodigosMovimentacoes(Item, eTipo);

            string strWhere = "";

            switch (eTipo)
            {
                case ETipoMovimento.Venda:
                case ETipoMovimento.DevolucaoCompra:
                    strWhere = " fk_item_saida = " + Item.ToString();
                    break;
                case ETipoMovimento.Compra:
                case ETipoMovimento.ConferenciaCompra:
                case ETipoMovimento.EntradaPorCompra:
                    strWhere = " fk_item_entrada = " + Item.ToString();
                    break;
                case ETipoMovimento.DevolucaoVenda:
                    strWhere = " fk_item_devolvida = " + Item.ToString();
                    break;
                case ETipoMovimento.Canceladas:
                    strWhere = " fk_item_cancelada = " + Item.ToString();
                    break;
                case ETipoMovimento.Orcamento:
                case ETipoMovimento.PedidoAberto:
                case ETipoMovimento.SeparacaoEstoque:
                    strWhere = " fk_item_orcamento = " + Item.ToString();
                    break;
                default:
                    strWhere = "";
                    break;
            }

            try
            {
                ret.CodigoRegistro = ObtenhaComando("DELETE FROM tb_rastreabilidade_movimento_documento WHERE " + strWhere).Execute();
                if (ret.CodigoRegistro == 0)
                    return new Retorno(false);

                // Movement rows are deleted one key at a time; a key that removes nothing stops
                // the method with false.
                foreach (long i in Codigos)
                {
                    ret.CodigoRegistro = ObtenhaComando("DELETE FROM tb_rastreabilidade_movimento WHERE pk_rastreabilidade_movimento = " + i.ToString()).Execute();
                    if (ret.CodigoRegistro == 0)
                        return new Retorno(false);
                }
            }
            catch(Exception e)
            {
                return new Retorno(false,e.Message);
            }

            return ret;
        }

        /// <summary>
        /// Pairs an order item with its sale item by product code and document sequence, and
        /// returns the sale item key of the first match, or 0 when there is none.
        /// </summary>
        public long ObterCodigoItemVenda(long PkItemOR)
        {
            StringBuilder SQL = new StringBuilder();
            SQL.Append(" SELECT MNFS.pk_codigo ");
            SQL.Append(" FROM movimento_orcamento AS MO INNER JOIN ");
            SQL.Append("      movimento_nota_fiscal_saida AS MNFS ON MO.codigo_do_produto = MNFS.codigo_do_produto AND MO.sequencia = MNFS.sequencia ");
            SQL.Append(" WHERE MO.pk_codigo = " + PkItemOR.ToString());

            ICursor cur = ObtenhaComando(SQL.ToString()).ObtenhaCursor();
            if(cur.ExisteProximo())
            {
                cur.Proximo();
                return cur.ObtenhaLongo("Pk_codigo");
            }

            return 0;
        }

        /// <summary>
        /// The reverse lookup, from a sale item to its order item. A missing match or a query error
        /// both give 0.
        /// </summary>
        public long ObterCodigoItemOR(long PkItemVenda)
        {
            StringBuilder SQL = new StringBuilder();
            SQL.Append(" SELECT MO.pk_codigo ");
            SQL.Append(" FROM movimento_orcamento AS MO INNER JOIN ");
            SQL.Append("      movimento_nota_fiscal_saida AS MNFS ON MO.codigo_do_produto = MNFS.codigo_do_produto AND MO.sequencia = MNFS.sequencia ");
            SQL.Append(" WHERE MNFS.pk_codigo = " + PkItemVenda.ToString());

            try
            {
                ICursor cur = ObtenhaComando(SQL.ToString()).ObtenhaCursor();
                if (cur.ExisteProximo())
                {
                    cur.Proximo();
                    return cur.ObtenhaLongo("pk_codigo");
                }
                return 0;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Lists the movement keys linked to one document item, joining the link row to the
        /// document table that matches the type. Types without a case leave the last INNER JOIN
        /// without a table; the query then fails, and the catch returns an empty list.
        /// </summary>
        private List<long> ObterCodigosMovimentacoes(long Item, ETipoMovimento eTipo)
        {
            List<long> ret = new List<long>();
            StringBuilder SQL = new StringBuilder();
            SQL.Append(" SELECT RM.pk_rastreabilidade_movimento ");
            SQL.Append(" FROM tb_rastreabilidade_movimento AS RM INNER JOIN ");
            SQL.Append(" tb_rastreabilidade_movimento_documento AS RMD ON RM.pk_rastreabilidade_movimento = RMD.fk_rastreabilidade_movimento INNER JOIN ");

            switch(eTipo)
            {
                case ETipoMovimento.Venda:
                case ETipoMovimento.DevolucaoCompra:
                    SQL.Append(" movimento_nota_fiscal_saida AS MNF ON MNF.pk_codigo = fk_item_saida ");
                    break;
                case ETipoMovimento.Compra:
                    SQL.Append(" movimento_nota_fiscal_entrada AS MNF ON MNF.pk_codigo = fk_item_entrada ");
                    break;
                case ETipoMovimento.ConferenciaCompra:
                case ETipoMovimento.EntradaPorCompra:
                    SQL.Append(" movimento_nota_fiscal_entrada_tmp AS MNF ON MNF.pk_codigo = fk_item_entrada ");
                    break;
                case ETipoMovimento.DevolucaoVenda:
                    SQL.Append(" movimento_nota_fiscal_devolvida AS MNF ON MNF.pk_codigo = fk_item_devolvida ");
                    break;
                case ETipoMovimento.Canceladas:
                    SQL.Append(" movimento_nota_fiscal_cancelada AS MNF ON MNF.pk_codigo = fk_item_cancelada ");
                    break;
                case ETipoMovimento.Orcamento:
                case ETipoMovimento.PedidoAberto:
                case ETipoMovimento.SeparacaoEstoque:
                    SQL.Append(" movimento_orcamento AS MNF ON MNF.pk_codigo = fk_item_orcamento ");
                    break;
            }

            SQL.Append(" WHERE MNF.pk_codigo = " + Item.ToString());

            try
            {
                ICursor cur = ObtenhaComando(SQL.ToString()).ObtenhaCursor();
                if(cur.ExisteProximo())
                {
                    while (cur.Proximo())
                    {
                        ret.Add(cur.ObtenhaLongo("pk_rastreabilidade_movimento"));
                    }
                }
            }
            catch
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Lists the record keys moved by a whole document. Most types filter on the document
        /// sequence. Industry types take the production-entry key (pk_id) instead. BalancoContagem
        /// reaches the count items through the record identifier and keeps only 'B' movements. A
        /// record moved several times by the same document appears once per movement.
        /// </summary>
        private List<long> ObterCodigosRastreabilidades(long Sequencia, ETipoMovimento eTipo)
        {
            List<long> ret = new List<long>();
            StringBuilder SQL = new StringBuilder();
            SQL.Append(" SELECT R.pk_rastreabilidade ");
            SQL.Append(" FROM tb_rastreabilidade AS R INNER JOIN ");
            SQL.Append("      tb_rastreabilidade_movimento AS RM ON R.pk_rastreabilidade = RM.fk_rastreabilidade INNER JOIN ");
            SQL.Append("      tb_rastreabilidade_movimento_documento AS RMD ON RM.pk_rastreabilidade_movimento = RMD.fk_rastreabilidade_movimento INNER JOIN ");

            switch(eTipo)
            {
                case ETipoMovimento.Venda:
                case ETipoMovimento.DevolucaoCompra:
                    SQL.Append("      movimento_nota_fiscal_saida AS MNF ON MNF.pk_codigo = fk_item_saida ");
                    SQL.Append(" WHERE MNF.sequencia = " + Sequencia.ToString());
                    break;
                case ETipoMovimento.Compra:
                    SQL.Append("      movimento_nota_fiscal_entrada AS MNF ON MNF.pk_codigo = fk_item_entrada ");
                    SQL.Append(" WHERE MNF.sequencia = " + Sequencia.ToString());
                    break;
                case ETipoMovimento.ConferenciaCompra:
                case ETipoMovimento.EntradaPorCompra:
                    SQL.Append("      movimento_nota_fiscal_entrada_tmp AS MNF ON MNF.pk_codigo = fk_item_entrada ");
                    SQL.Append(" WHERE MNF.sequencia = " + Sequencia.ToString());
                    break;
                case ETipoMovimento.DevolucaoVenda:
                    SQL.Append("      movimento_nota_fiscal_devolvida AS MNF ON MNF.pk_codigo = fk_item_devolvida ");
                    SQL.Append(" WHERE MNF.sequencia = "  + Sequencia.ToString());
                    break;
                case ETipoMovimento.Canceladas:
                    SQL.Append("      movimento_nota_fiscal_cancelada AS MNF ON MNF.pk_codigo = fk_item_cancelada ");
                    SQL.Append(" WHERE MNF.sequencia = " + Sequencia.ToString());
                    break;
                case ETipoMovimento.Orcamento:
                case ETipoMovimento.PedidoAberto:
                case ETipoMovimento.SeparacaoEstoque:
                    SQL.Append("      movimento_orcamento AS MNF ON MNF.pk_codigo = fk_item_orcamento ");
                    SQL.Append(" WHERE MNF.sequencia = " + Sequencia.ToString());
                    break;
                case ETipoMovimento.IndustriaEntradaPA:
                case ETipoMovimento.IndustriaSaidaMP:
                case ETipoMovimento.IndustriaSaidaPI:
                case ETipoMovimento.IndustriaEntradaRefugo:
                case ETipoMovimento.IndustriaSaidaRefugo:
                    SQL.Append("     tb_chf_apontamento_produto as mnf ON MNF.pk_id = fk_apontamento_produto ");
                    SQL.Append(" WHERE MNF.pk_id = " + Sequencia.ToString());
                    break;
                case ETipoMovimento.BalancoContagem:
                    SQL.Append("  tb_balanco_contagem_item_rastreabilidade bcir ON r.identificador = bcir.fk_rastreabilidade inner join ");
                    SQL.Append("  tb_balanco_contagem_item bci ON bci.pk_id = bcir.fk_item_contagem INNER JOIN ");
                    SQL.Append("  tb_balanco_contagem bc ON bc.pk_id = bci.fk_contagem ");
                    SQL.Append(" WHERE bc.fk_balanco = " + Sequencia.ToString());
                    SQL.Append(" and RMD.tipo_movimentacao = 'B'");
                    break;
            }

            try
            {
                ICursor cur = ObtenhaComando(SQL.ToString()).ObtenhaCursor();
                if (cur.ExisteProximo())
                {
                    while (cur.Proximo())
                    {
                        ret.Add(cur.ObtenhaLongo("pk_rastreabilidade"));
                    }
                }
            }
            catch
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Returns one Rastreabilidade per link row of the document item, with Saldo holding the
        /// stored balance. QuantidadeAtual depends on the type, as set below. Conferido marks rows
        /// whose link code is EC. Lot data is filled only when a lot row exists. Types without a
        /// case add no WHERE, so they return link rows of every item.
        /// </summary>
        public List<IRastreabilidade> ObterRastreabilidadesItem(long lngItem, ETipoMovimento eTipo)
        {
            List<IRastreabilidade> ret = new List<IRastreabilidade>();
            StringBuilder SQL = new StringBuilder();
            SQL.Append(" SELECT R.*, coalesce(rl.peso_bruto, 0) as peso_bruto, coalesce(rl.peso_liquido, 0) as peso_liquido, RMD.tipo_movimentacao, ");
            SQL.Append(" coalesce(rl.numero_lote, '') as numero_lote, coalesce(rl.pk_lote, 0) as pk_lote, rl.fk_rastreabilidade as codigo_rast_lote, ");
            SQL.Append(" coalesce(rm.quantidade, 0) as quantidade ");
            SQL.Append(" FROM tb_rastreabilidade AS R ");
            SQL.Append(" INNER JOIN tb_rastreabilidade_movimento AS RM ON R.pk_rastreabilidade = RM.fk_rastreabilidade ");
            SQL.Append(" INNER JOIN tb_rastreabilidade_movimento_documento AS RMD ON RM.pk_rastreabilidade_movimento = RMD.fk_rastreabilidade_movimento ");
            SQL.Append(" LEFT JOIN tb_rastreabilidade_lote rl on rl.fk_rastreabilidade = r.pk_rastreabilidade ");

            switch (eTipo)
            {
                case ETipoMovimento.Venda:
                case ETipoMovimento.DevolucaoCompra:
                    SQL.Append(" WHERE fk_item_saida = " + lngItem.ToString());
                    break;
                case ETipoMovimento.Compra:
                    SQL.Append(" WHERE fk_item_entrada = " + lngItem.ToString());
                    break;
                case ETipoMovimento.ConferenciaCompra:
                case ETipoMovimento.EntradaPorCompra:
                    SQL.Append(" WHERE fk_item_entrada = " + lngItem.ToString());
                    break;
                case ETipoMovimento.DevolucaoVenda:
                    SQL.Append(" WHERE fk_item_devolvida = " + lngItem.ToString());
                    break;
                case ETipoMovimento.Canceladas:
                    SQL.Append(" WHERE fk_item_cancelada = " + lngItem.ToString());
                    break;
                case ETipoMovimento.Orcamento:
                case ETipoMovimento.PedidoAberto:
                case ETipoMovimento.SeparacaoEstoque:
                    SQL.Append(" WHERE fk_item_orcamento = " + lngItem.ToString());
                    break;
                case ETipoMovimento.IndustriaEntradaPA:
                case ETipoMovimento.IndustriaSaidaMP:
                case ETipoMovimento.IndustriaSaidaPI:
                case ETipoMovimento.IndustriaEntradaRefugo:
                case ETipoMovimento.IndustriaSaidaRefugo:
                    SQL.Append(" WHERE fk_apontamento_produto = " + lngItem.ToString());
                    break;
            }

            try
            {
                ICursor cur = ObtenhaComando(SQL.ToString()).ObtenhaCursor();
                if (cur.ExisteProximo())
                {
                    while (cur.Proximo())
                    {
                        Rastreabilidade rast = new Rastreabilidade();
                        rast.Codigo = cur.ObtenhaLongo("pk_rastreabilidade");
                        rast.DataEntrada = cur.ObtenhaData("data_entrada");
                        rast.Descricao = cur.ObtenhaString("descricao");
                        rast.Identificador = cur.ObtenhaString("Identificador");
                        rast.CodigoProduto = cur.ObtenhaString("fk_produto");
                        rast.QuantidadeInicial = cur.ObtenhaDecimal("quantidade_inicial");
                        rast.Saldo = cur.ObtenhaDecimal("quantidade_atual");

                        // For sale, order, return, separation and most industry types,
                        // QuantidadeAtual is the quantity moved by this document, not the balance.
                        // Example: a sale of 5 from a record holding 20 gives QuantidadeAtual 5
                        // and Saldo 20. Other types get the stored balance.
                        if (eTipo == ETipoMovimento.Venda || eTipo == ETipoMovimento.Orcamento || eTipo == ETipoMovimento.DevolucaoVenda || eTipo == ETipoMovimento.SeparacaoEstoque || eTipo == ETipoMovimento.IndustriaSaidaMP || eTipo == ETipoMovimento.IndustriaEntradaPA || eTipo == ETipoMovimento.IndustriaSaidaPI || eTipo == ETipoMovimento.IndustriaSaidaRefugo)
                            rast.QuantidadeAtual = cur.ObtenhaDecimal("quantidade");
                        else
                            rast.QuantidadeAtual = cur.ObtenhaDecimal("quantidade_atual");


                        rast.Conferido = cur.ObtenhaString("tipo_movimentacao") == "EC";
                        // Each returned object stands for a single record, which is why the count
                        // is fixed at 1.
                        rast.QuantidadeRastreabilidades = 1;
                        // codigo_rast_lote comes from the LEFT JOIN and is present only when the
                        // record has a lot row; otherwise the lot is left as the new object
                        // created it.
                        if (cur.ObtenhaLongo("codigo_rast_lote") > 0)
                        {
                            rast.Lote.Codigo = cur.ObtenhaLongo("codigo_rast_lote");
                            rast.Lote.NumeroLote = cur.ObtenhaString("numero_lote");
                            rast.Lote.NumeroLote = cur.ObtenhaString("numero_lote");
                            rast.Lote.PesoBruto = cur.ObtenhaDecimal("peso_bruto");
                            rast.Lote.PesoLiquido = cur.ObtenhaDecimal("peso_liquido");
                        }
                         
                        ret.Add(rast);
                    }
                }
            }
            catch
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Returns the distinct document item keys that have link rows, for a document sequence;
        /// GROUP BY removes duplicates. Industry types take the production-entry key itself and
        /// return it only when it is linked. BalancoContagem returns link row keys instead of item
        /// keys, which ExcluirRastreabilidades relies on. Unlisted types run an empty statement,
        /// and the catch returns an empty list.
        /// </summary>
        private List<long> ObterCodigosItens(long lngSequencia, ETipoMovimento eTipo)
        {
            List<long> ret = new List<long>();
            StringBuilder SQL = new StringBuilder();

            switch (eTipo)
            {
                case ETipoMovimento.Venda:
                case ETipoMovimento.DevolucaoCompra:
                    SQL.Append(" SELECT MNF.pk_codigo as codigo ");
                    SQL.Append(" FROM tb_rastreabilidade_movimento_documento AS RMD INNER JOIN");
                    SQL.Append("      movimento_nota_fiscal_saida AS MNF ON MNF.pk_codigo = fk_item_saida ");
                    SQL.Append(" WHERE MNF.sequencia = " + lngSequencia.ToString());
                    SQL.Append(" GROUP BY MNF.pk_codigo");
                    break;
                case ETipoMovimento.Compra:
                    SQL.Append(" SELECT MNF.pk_codigo as codigo ");
                    SQL.Append(" FROM tb_rastreabilidade_movimento_documento AS RMD INNER JOIN");
                    SQL.Append("      movimento_nota_fiscal_entrada AS MNF ON MNF.pk_codigo = fk_item_entrada ");
                    SQL.Append(" WHERE MNF.sequencia = " + lngSequencia.ToString());
                    SQL.Append(" GROUP BY MNF.pk_codigo");
                    break;
                case ETipoMovimento.ConferenciaCompra:
                case ETipoMovimento.EntradaPorCompra:
                    SQL.Append(" SELECT MNF.pk_codigo as codigo ");
                    SQL.Append(" FROM tb_rastreabilidade_movimento_documento AS RMD INNER JOIN");
                    SQL.Append("      movimento_nota_fiscal_entrada_tmp AS MNF ON MNF.pk_codigo = fk_item_entrada ");
                    SQL.Append(" WHERE MNF.sequencia = " + lngSequencia.ToString());
                    SQL.Append(" GROUP BY MNF.pk_codigo");
                    break;
                case ETipoMovimento.DevolucaoVenda:
                    SQL.Append(" SELECT MNF.pk_codigo as codigo ");
                    SQL.Append(" FROM tb_rastreabilidade_movimento_documento AS RMD INNER JOIN");
                    SQL.Append("      movimento_nota_fiscal_devolvida AS MNF ON MNF.pk_codigo = fk_item_devolvida ");
                    SQL.Append(" WHERE MNF.sequencia = " + lngSequencia.ToString());
                    SQL.Append(" GROUP BY MNF.pk_codigo");
                    break;
                case ETipoMovimento.Canceladas:
                    SQL.Append(" SELECT MNF.pk_codigo as codigo ");
                    SQL.Append(" FROM tb_rastreabilidade_movimento_documento AS RMD INNER JOIN");
                    SQL.Append("      movimento_nota_fiscal_cancelada AS MNF ON MNF.pk_codigo = fk_item_cancelada ");
                    SQL.Append(" WHERE MNF.sequencia = " + lngSequencia.ToString());
                    SQL.Append(" GROUP BY MNF.pk_codigo");
                    break;
                case ETipoMovimento.Orcamento:
                case ETipoMovimento.PedidoAberto:
                case ETipoMovimento.SeparacaoEstoque:
                    SQL.Append(" SELECT MNF.pk_codigo as codigo ");
                    SQL.Append(" FROM tb_rastreabilidade_movimento_documento AS RMD INNER JOIN");
                    SQL.Append("      movimento_orcamento AS MNF ON MNF.pk_codigo = fk_item_orcamento ");
                    SQL.Append(" WHERE MNF.sequencia = " + lngSequencia.ToString());
                    SQL.Append(" GROUP BY MNF.pk_codigo");
                    break;
                case ETipoMovimento.IndustriaEntradaPA:
                case ETipoMovimento.IndustriaSaidaMP:
                case ETipoMovimento.IndustriaSaidaPI:
                case ETipoMovimento.IndustriaEntradaRefugo:
                case ETipoMovimento.IndustriaSaidaRefugo:
                    SQL.Append(" SELECT ap.pk_id as codigo ");
                    SQL.Append(" FROM tb_rastreabilidade_movimento_documento AS RMD INNER JOIN");
                    SQL.Append("      tb_chf_apontamento_produto AS ap ON ap.pk_id = fk_apontamento_produto ");
                    SQL.Append(" WHERE ap.pk_id = " + lngSequencia.ToString());
                    SQL.Append(" GROUP BY ap.pk_id");
                    break;
                case ETipoMovimento.BalancoContagem:
                    SQL.Append("select rmd.pk_rastreabilidade_mov_documento as codigo from tb_rastreabilidade_movimento_documento rmd ");
                    SQL.Append("inner join tb_rastreabilidade_movimento rm on rmd.fk_rastreabilidade_movimento = rm.pk_rastreabilidade_movimento ");
                    SQL.Append("inner join tb_rastreabilidade r on rm.fk_rastreabilidade = r.pk_rastreabilidade ");
                    SQL.Append("inner join tb_balanco_contagem_item_rastreabilidade bcir on bcir.fk_rastreabilidade = r.identificador ");
                    SQL.Append("inner join tb_balanco_contagem_item bci on bcir.fk_item_contagem = bci.pk_id ");
                    SQL.Append("inner join tb_balanco_contagem bc on bci.fk_contagem = bc.pk_id ");
                    SQL.Append("where bc.fk_balanco = " + lngSequencia.ToString());
                    break;
            }

            try
            {
                ICursor cur = ObtenhaComando(SQL.ToString()).ObtenhaCursor();
                if (cur.ExisteProximo())
                {
                    while (cur.Proximo())
                    {
                        ret.Add(cur.ObtenhaLongo("codigo"));
                    }
                }
            }
            catch
            {
                return ret;
            }
            return ret;
        }
  
        /// <summary>
        /// Goes from the sale header to its order header by order number, and from there to the
        /// separation header. Status is true only when the first separation found has status 'A';
        /// no separation, or any other status, gives false.
        /// </summary>
        public Retorno VerificarSeparacaoAberta(long lngSequencia)
        {
            StringBuilder SQL = new StringBuilder();
            SQL.Append(" SELECT SMC.* ");
            SQL.Append(" FROM movimento_cabecalho_nota_fiscal_saida AS MCNFS INNER JOIN ");
            SQL.Append("     movimento_cabecalho_orcamento AS MCO ON MCNFS.numero_orcamento = MCO.numero_pedido INNER JOIN ");
            SQL.Append("     separacao_mercadoria_cabecalho SMC ON SMC.fk_cabecalhoorcamento = MCO.sequencia ");
            SQL.Append(" WHERE MCNFS.sequencia = " + lngSequencia.ToString());

            try
            {
                ICursor cur = ObtenhaComando(SQL.ToString()).ObtenhaCursor();
                if(cur.ExisteProximo())
                {
                    cur.Proximo();
                    return new Retorno(cur.ObtenhaString("status") == "A");
                }
                return new Retorno(false);
            }
            catch(Exception e)
            {
                return new Retorno(false,e.Message);
            }
        }

        /// <summary>
        /// Reverses the records of a return document, item by item. For a sales return the returned
        /// quantity is taken out again. For other types the quantity is added back;
        /// ObterRastreabilidadesItem fills QuantidadeAtual with the stored balance for types such
        /// as DevolucaoCompra, so that balance is what gets added. Each reversal is recorded as an
        /// AcertoEstoque movement with item 0, and the document's link and movement rows are
        /// deleted at the end.
        /// </summary>
        public Retorno CancelarDevolucaoRastreabilidade(long lngSequencia, ETipoMovimento eTipo)
        {
            List<long> Itens;
            long i = 0;
            Retorno ret = new Retorno();

            Itens = ObterCodigosItens(lngSequencia, eTipo);

            while(i < Itens.Count)
            {
	            List<IRastreabilidade> Lotes = ObterRastreabilidadesItem(Itens[(int)i], eTipo);
                long j = 0;
                while(j < Lotes.Count)
                {
                    IRastreabilidade rast = Lotes[(int)j];
	                if (eTipo == ETipoMovimento.DevolucaoVenda)
	                {
		                ret = UsarRastreabilidade(rast.Codigo, rast.QuantidadeAtual);
		                if (!ret.Status)
			                return ret;
                        // The sign is flipped so the AcertoEstoque movement records a decrease.
                        // Example: a return of 3 lowers the balance by 3 and stores a movement of
                        // -3, which Processar adds as it is.
                        rast.QuantidadeAtual = rast.QuantidadeAtual * -1;
                        ret = GravarLogSenha(new LogSenha(DateTime.Now, "Ratreabilidade Utilizada Canc. Dev. Venda: " + rast.Identificador + " Qtde: " + rast.QuantidadeAtual.ToString() + " Sequencia: " + lngSequencia.ToString() + " Tipo: " + ObterTipoMovimento(ETipoMovimento.Canceladas), "Rastreabilidade Cancelamento"));
	                }
                    else
	                {
		                ret = VoltarRastreabilidade(rast.Codigo, rast.QuantidadeAtual);
		                if (!ret.Status)
			                return ret;

                        ret = GravarLogSenha(new LogSenha(DateTime.Now, "Ratreabilidade Retornada Canc. Dev. Compra: " + rast.Identificador + " Qtde: " + rast.QuantidadeAtual.ToString() + " Sequencia: " + lngSequencia.ToString() + " Tipo: " + ObterTipoMovimento(ETipoMovimento.Canceladas), "Rastreabilidade Cancelamento"));
                    }
	                ret = LancarMovimento(rast, 0, ETipoMovimento.AcertoEstoque);
	                if (!ret.Status)
		                return ret;
	                j++;
                }
                i++;
            }
            ret = ExcluirMovimentoRastreabilidades(lngSequencia, eTipo);
            return ret;
        }

        /// <summary>
        /// Deletes the link and movement rows for every item of a document. For each item the
        /// movement keys are read before its link rows are deleted, because that lookup joins
        /// through them. A delete that removes nothing returns ret at once, with CodigoRegistro 0
        /// and its Status left unchanged. An empty document returns a fresh Retorno.
        /// </summary>
        public Retorno ExcluirMovimentoRastreabilidades(long lngSequencia, ETipoMovimento eTipo)
        {
            List<long> Movimentos;
            List<long> Items;
            long i,j;
            Retorno ret = new Retorno();
            
            
            string strWhere;
            
            Items = ObterCodigosItens(lngSequencia, eTipo);
            i = 0;
            while (i < Items.Count)
            {
                Movimentos = ObterCodigosMovimentacoes(Items[(int)i], eTipo);

                strWhere = "";

                switch (eTipo)
                {
                    case ETipoMovimento.Venda:
                    case ETipoMovimento.DevolucaoCompra:
                        strWhere = " fk_item_saida = " + Items[(int)i].ToString();
                        break;
                    case ETipoMovimento.Compra:
                    case ETipoMovimento.ConferenciaCompra:
                    case ETipoMovimento.EntradaPorCompra:
                        strWhere = " fk_item_entrada = " + Items[(int)i].ToString();
                        break;
                    case ETipoMovimento.DevolucaoVenda:
                        strWhere = " fk_item_devolvida = " + Items[(int)i].ToString();
                        break;
                    case ETipoMovimento.Canceladas:
                        strWhere = " fk_item_cancelada = " + Items[(int)i].ToString();
                        break;
                    case ETipoMovimento.Orcamento:
                    case ETipoMovimento.PedidoAberto:
                    case ETipoMovimento.SeparacaoEstoque:
                        strWhere = " fk_item_orcamento = " + Items[(int)i].ToString();
                        break;
                }
                try
                {
                    // Only this delete is inside the try; types without a case give an empty
                    // WHERE, which fails here and is returned as false.
                    ret.CodigoRegistro = ObtenhaComando("DELETE FROM tb_rastreabilidade_movimento_documento WHERE " + strWhere).Execute();
                    if (ret.CodigoRegistro == 0)
                        return ret;
                }
                catch(Exception e)
                {
                    return new Retorno(false,e.Message);
                }

                j = 0;
                while (j < Movimentos.Count)
                {
                    ret.CodigoRegistro = ObtenhaComando("DELETE FROM tb_rastreabilidade_movimento WHERE pk_rastreabilidade_movimento = " + Movimentos[(int)j].ToString()).Execute();
                    if (ret.CodigoRegistro == 0)
                        return ret;
                    j++;
                }
                i++;
            }
                
            return ret;
        }

        /// <summary>
        /// Deletes a document's records entirely: first the link rows of each item, then, per
        /// record, its movements, its lot row, the record itself and a log entry. Both key lists
        /// are read before any delete, because both queries join through the link rows. Among the
        /// industry types only IndustriaEntradaPA and IndustriaEntradaRefugo have a WHERE here.
        /// </summary>
        public Retorno ExcluirRastreabilidades(long lngSequencia, ETipoMovimento eTipo)
        {
            Retorno ret = new Retorno();
            List<long> Codigos;
            List<long> Items;
            string strWhere;
            Codigos = ObterCodigosRastreabilidades(lngSequencia, eTipo);
            Items = ObterCodigosItens(lngSequencia, eTipo);

	        foreach(long i in Items)
	        {
		        strWhere = "";
                switch (eTipo)
                {
                    case ETipoMovimento.Venda:
                    case ETipoMovimento.DevolucaoCompra:
                        strWhere = " fk_item_saida = " + i.ToString();
                        break;
                    case ETipoMovimento.Compra:
                    case ETipoMovimento.ConferenciaCompra:
                    case ETipoMovimento.EntradaPorCompra:
                        strWhere = " fk_item_entrada = " + i.ToString();
                        break;
                    case ETipoMovimento.DevolucaoVenda:
                        strWhere = " fk_item_devolvida = " + i.ToString();
                        break;
                    case ETipoMovimento.Canceladas:
                        strWhere = " fk_item_cancelada = " + i.ToString();
                        break;
                    case ETipoMovimento.Orcamento:
                    case ETipoMovimento.PedidoAberto:
                    case ETipoMovimento.SeparacaoEstoque:
                        strWhere = " fk_item_orcamento = " + i.ToString();
                        break;
                    case ETipoMovimento.IndustriaEntradaPA:
                    case ETipoMovimento.IndustriaEntradaRefugo:
                        strWhere = " fk_apontamento_produto = " + i.ToString();
                        break;
                    case ETipoMovimento.BalancoContagem:
                        // For BalancoContagem, ObterCodigosItens returned link row keys, so the
                        // link row is deleted by its own key.
                        strWhere = "pk_rastreabilidade_mov_documento = " + i.ToString();
                        break;


                }

                ret.CodigoRegistro = ObtenhaComando("DELETE FROM tb_rastreabilidade_movimento_documento WHERE " + strWhere).Execute();
		        if(ret.CodigoRegistro == 0)
			        return ret;
	        }

	        foreach(long i in Codigos)
	        {
		        strWhere = "";

		        strWhere = " fk_rastreabilidade = " + i.ToString();
		        // Movement and lot deletions may remove zero rows without stopping the method;
		        // only a record delete that removes nothing ends it.
		        ret.CodigoRegistro = ObtenhaComando("DELETE FROM tb_rastreabilidade_movimento WHERE " + strWhere).Execute();
                ret.CodigoRegistro = ObtenhaComando("DELETE FROM tb_rastreabilidade_lote WHERE " + strWhere).Execute();
		        strWhere = "";
		        strWhere = " pk_rastreabilidade = " + i.ToString();
		        ret.CodigoRegistro = ObtenhaComando("DELETE FROM tb_rastreabilidade WHERE " + strWhere).Execute();
		        if(ret.CodigoRegistro == 0)
			        return ret;

                ret = GravarLogSenha(new LogSenha(DateTime.Now, "Ratreabilidade Excluida. Código: " + i.ToString() + " Tipo: " + ObterTipoMovimento(eTipo), "Exclusão de Rastreabilidade"));
	        }
	        return ret;
        }

        /// <summary>
        /// Status is true when at least one record linked to the item has a balance different from
        /// its initial quantity, meaning it has moved since it was created. Types without a case
        /// add no item filter and so check every linked record.
        /// </summary>
        public Retorno VerificarUtilizacaoRastreabilidadeItem(long lngItem, ETipoMovimento eTipo)
        {
            StringBuilder SQL = new StringBuilder();
            SQL.Append(" SELECT count(*) as quantidade_usados ");
            SQL.Append(" FROM tb_rastreabilidade AS R INNER JOIN ");
            SQL.Append("      tb_rastreabilidade_movimento AS RM ON R.pk_rastreabilidade = RM.fk_rastreabilidade INNER JOIN ");
            SQL.Append("      tb_rastreabilidade_movimento_documento AS RMD ON RM.pk_rastreabilidade_movimento = RMD.fk_rastreabilidade_movimento ");
            SQL.Append(" WHERE R.quantidade_inicial <> R.quantidade_atual ");

            switch(eTipo)
            {
                case ETipoMovimento.Venda:
                case ETipoMovimento.DevolucaoCompra:
                    SQL.Append(" AND RMD.fk_item_saida = " + lngItem.ToString());
                    break;
                case ETipoMovimento.Compra:
                case ETipoMovimento.ConferenciaCompra:
                case ETipoMovimento.EntradaPorCompra:
                    SQL.Append(" AND RMD.fk_item_entrada = " + lngItem.ToString());
                    break;
                case ETipoMovimento.DevolucaoVenda:
                    SQL.Append(" AND RMD.fk_item_devolvida = " + lngItem.ToString());
                    break;
                case ETipoMovimento.Canceladas:
                    SQL.Append(" AND RMD.fk_item_cancelada = " + lngItem.ToString());
                    break;
                case ETipoMovimento.Orcamento:
                case ETipoMovimento.PedidoAberto:
                case ETipoMovimento.SeparacaoEstoque:
                    SQL.Append(" AND RMD.fk_item_orcamento = " + lngItem.ToString());
                    break;
            }

            try
            {
                ICursor cur = ObtenhaComando(SQL.ToString()).ObtenhaCursor();
                if (cur.ExisteProximo())
                {
                    cur.Proximo();
                    return new Retorno(cur.ObtenhaDecimal("quantidade_usados") > 0);
                }
            }
            catch(Exception e)
            {
                return new Retorno(false,e.Message);
            }
            return new Retorno(false);
        }

        /// <summary>
        /// Recomputes quantidade_atual for each record from its movement history: products matching
        /// the filters, then their records, then a signed sum of movement quantities. Example: E
        /// 100, S 30 and DV 5 give 100 - 30 + 5 = 75. An empty strProduto and a zero
        /// lngRastreabilidade mean no filter. A single log entry is written at the end.
        /// </summary>
        public Retorno Processar(string strProduto, long lngRastreabilidade)
        {
            StringBuilder SQL = new StringBuilder();
            SQL.Append(" SELECT codigo ");
            SQL.Append(" FROM produto AS P INNER JOIN tb_rastreabilidade AS R ON P.codigo = R.fk_produto ");
            SQL.Append(" WHERE codigo <> '' ");
            if (strProduto != "")
                SQL.Append(" AND codigo = '" + EscaparTexto(strProduto) + "' ");
            if (lngRastreabilidade > 0)
                SQL.Append(" AND pk_rastreabilidade = " + lngRastreabilidade.ToString());
            SQL.Append(" GROUP BY codigo ");

            try
            {
                ICursor cur = ObtenhaComando(SQL.ToString()).ObtenhaCursor();
                if (cur.ExisteProximo())
                {
                    while (cur.Proximo())
                    {
                        SQL.Clear();
                        SQL.Append(" SELECT pk_rastreabilidade ");
                        SQL.Append(" FROM tb_rastreabilidade ");
                        SQL.Append(" WHERE fk_produto = '" + EscaparTexto(cur.ObtenhaString("codigo")) + "' ");
                        if (lngRastreabilidade > 0)
                            SQL.Append(" AND pk_rastreabilidade = " + lngRastreabilidade.ToString());
                        ICursor curRastreabilidade = ObtenhaComando(SQL.ToString()).ObtenhaCursor();
                        if (curRastreabilidade.ExisteProximo())
                        {
                            while (curRastreabilidade.Proximo())
                            {
                                SQL.Clear();
                                SQL.Append(" SELECT COALESCE(SUM(quantidade), 0) as quantidade ");
                                SQL.Append(" FROM ");
                                SQL.Append("     (SELECT RM.pk_rastreabilidade_movimento, ");
                                SQL.Append("         RM.fk_rastreabilidade, ");
                                SQL.Append("         RMD.tipo_movimentacao, ");
                                // Codes in the CASE add (E, DV, VC, AC, EA, ER) or subtract (S,
                                // DC, PA, SE, RV, SM, SI, SR). Every other code, including OR, C,
                                // CE, EC, CI and B, counts as zero, so movements of those types do
                                // not affect the recomputed balance.
                                SQL.Append("         CASE WHEN RMD.tipo_movimentacao = 'S' THEN RM.quantidade * -1 ");
                                SQL.Append("              WHEN RMD.tipo_movimentacao = 'E' THEN RM.quantidade ");
                                SQL.Append("              WHEN RMD.tipo_movimentacao = 'DV' THEN RM.quantidade ");
                                SQL.Append("              WHEN RMD.tipo_movimentacao = 'DC' THEN RM.quantidade * -1 ");
                                SQL.Append("              WHEN RMD.tipo_movimentacao = 'PA' THEN RM.quantidade * -1 ");
                                SQL.Append("              WHEN RMD.tipo_movimentacao = 'SE' THEN RM.quantidade * -1 ");
                                SQL.Append("              WHEN RMD.tipo_movimentacao = 'VC' THEN RM.quantidade ");
                                SQL.Append("              WHEN RMD.tipo_movimentacao = 'RV' THEN RM.quantidade * -1 ");
                                SQL.Append("              WHEN RMD.tipo_movimentacao = 'AC' THEN RM.quantidade ");
                                SQL.Append("              WHEN RMD.tipo_movimentacao = 'EA' THEN RM.quantidade ");
                                SQL.Append("              WHEN RMD.tipo_movimentacao = 'SM' THEN RM.quantidade * -1 ");
                                SQL.Append("              WHEN RMD.tipo_movimentacao = 'SI' THEN RM.quantidade * -1 ");
                                SQL.Append("              WHEN RMD.tipo_movimentacao = 'ER' THEN RM.quantidade ");
                                SQL.Append("              WHEN RMD.tipo_movimentacao = 'SR' THEN RM.quantidade * -1 ");
                                SQL.Append("              ELSE 0 END AS quantidade ");
                                SQL.Append("      FROM tb_rastreabilidade_movimento AS RM INNER JOIN ");
                                SQL.Append("      tb_rastreabilidade_movimento_documento AS RMD ON RM.pk_rastreabilidade_movimento = RMD.fk_rastreabilidade_movimento ");
                                SQL.Append("      WHERE RM.fk_rastreabilidade = " + curRastreabilidade.ObtenhaLongo("pk_rastreabilidade").ToString() + ") as movimentos ");

                                ICursor curQuantidadeAtual = ObtenhaComando(SQL.ToString()).ObtenhaCursor();
                                if(curQuantidadeAtual.ExisteProximo())
                                {
                                    curQuantidadeAtual.Proximo();
                                    // F8 writes eight decimal places, e.g. 75 becomes 75.00000000,
                                    // with a decimal comma swapped for a dot; the updated row
                                    // count is not checked.
                                    int i = ObtenhaComando("UPDATE tb_rastreabilidade SET quantidade_atual = " + curQuantidadeAtual.ObtenhaDecimal("quantidade").ToString("F8").Replace(",",".") + " WHERE pk_rastreabilidade = " + curRastreabilidade.ObtenhaLongo("pk_rastreabilidade").ToString()).Execute();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                return new Retorno(false,e.Message);
            }

	        return GravarLogSenha(new LogSenha(DateTime.Now, "Processamento de Rastreabilidades", "Manutenção de Rastreabilidades"));
        }

        /// <summary>
        /// Sets a record's balance to QuantidadeAcertada and records an AcertoEstoque movement of
        /// QuantidadeAlterada, dated now with item 0, all inside its own transaction. The method
        /// does not compute the difference itself. Processar adds AC quantities as they are, so the
        /// history matches the new balance only when the caller passes the signed change, e.g. -3
        /// when 20 is counted as 17.
        /// </summary>
        public Retorno AcertarRastreabilidade(long lngRastreabilidaede, decimal QuantidadeAcertada, decimal QuantidadeAlterada)
        {
            try
            {
                InicieTransacao();

                Retorno ret;
                int i = ObtenhaComando("UPDATE tb_rastreabilidade SET quantidade_atual = " + QuantidadeAcertada.ToString().Replace(",",".") + " WHERE pk_rastreabilidade = " + lngRastreabilidaede.ToString()).Execute();
                if (i == 0)
                {
                    RejeiteTransacao();
                    return new Retorno(false);
                }

                
                Rastreabilidade rast = new Rastreabilidade();
                // The record is read back after the update, to get its identifier and other fields
                // for the movement and the log entry.
                rast = ObterRastreabilidade(lngRastreabilidaede);
                rast.DataEntrada = DateTime.Now;
                rast.QuantidadeAtual = QuantidadeAlterada;
                ret = LancarMovimento(rast, 0, ETipoMovimento.AcertoEstoque);
                if (!ret.Status)
                {
                    RejeiteTransacao();
                    return ret;
                }

                ret = GravarLogSenha(new LogSenha(DateTime.Now, "Acerto da Rastreabilidade " + rast.Identificador + " quantidade alterada " + QuantidadeAlterada.ToString(), "Acerto de Rastreabilidade"));
                     
                if(!ret.Status)
                {
                    RejeiteTransacao();
                    return ret;
                }
                
                AceiteTransacao();
                return new Retorno(true);
            }
            catch(Exception e)
            {
                return new Retorno(false,e.Message);
            }
        }

        /// <summary>
        /// Same steps as AcertarRastreabilidade, but the movement is stored as BalancoContagem
        /// ('B'). Processar gives 'B' zero weight, so these movements do not change a recomputed
        /// balance. The log entry is written only when the quantity changed.
        /// </summary>
        public Retorno AcertarRastreabilidadeBalanco(long lngRastreabilidaede, decimal QuantidadeAcertada, decimal QuantidadeAlterada)
        {
            try
            {
                InicieTransacao();

                Retorno ret;
                int i = ObtenhaComando("UPDATE tb_rastreabilidade SET quantidade_atual = " + QuantidadeAcertada.ToString().Replace(",", ".") + " WHERE pk_rastreabilidade = " + lngRastreabilidaede.ToString()).Execute();
                if (i == 0)
                {
                    RejeiteTransacao();
                    return new Retorno(false);
                }


                Rastreabilidade rast = new Rastreabilidade();
                rast = ObterRastreabilidade(lngRastreabilidaede);
                rast.DataEntrada = DateTime.Now;
                rast.QuantidadeAtual = QuantidadeAlterada;
                ret = LancarMovimento(rast, 0, ETipoMovimento.BalancoContagem);
                if (!ret.Status)
                {
                    RejeiteTransacao();
                    return ret;
                }

                if (QuantidadeAlterada != 0)
                {
                    ret = GravarLogSenha(new LogSenha(DateTime.Now, "Acerto da Rastreabilidade " + rast.Identificador + " quantidade alterada " + QuantidadeAlterada.ToString(), "Balanço de Mercadoria"));

                    if (!ret.Status)
                    {
                        RejeiteTransacao();
                        return ret;
                    }
                }

                AceiteTransacao();
                return new Retorno(true);
            }
            catch (Exception e)
            {
                return new Retorno(false, e.Message);
            }
        }

        /// <summary>
        /// Adds back to each record the quantity of every movement linked, with the given type
        /// code, to the order items of the document, then deletes those links and movements. The
        /// Retorno comes from the deletion, so update counts are not reported.
        /// </summary>
        public Retorno RetornarRastreabilidades(long lngSequencia,ETipoMovimento eTipo)
        {
            Retorno ret = new Retorno();

            StringBuilder SQL = new StringBuilder();

            SQL.Append(" SELECT RM.quantidade,R.pk_rastreabilidade ");
            SQL.Append(" FROM movimento_orcamento AS MO INNER JOIN ");
            SQL.Append("     tb_rastreabilidade_movimento_documento AS RMD ON MO.pk_codigo = RMD.fk_item_orcamento AND RMD.tipo_movimentacao = '" + ObterTipoMovimento(eTipo) + "' INNER JOIN ");
            SQL.Append("     tb_rastreabilidade_movimento AS RM ON RMD.fk_rastreabilidade_movimento = RM.pk_rastreabilidade_movimento INNER JOIN ");
            SQL.Append("     tb_rastreabilidade AS R ON RM.fk_rastreabilidade = R.pk_rastreabilidade ");
            SQL.Append(" WHERE MO.sequencia = " + lngSequencia.ToString());

            try
            {
                ICursor cur = ObtenhaComando(SQL.ToString()).ObtenhaCursor();
                if (cur.ExisteProximo())
                {
                    while (cur.Proximo())
                    {
		                ret.CodigoRegistro = ObtenhaComando("UPDATE tb_rastreabilidade SET quantidade_atual = quantidade_atual + " + cur.ObtenhaDecimal("quantidade").ToString().Replace(",",".") + " WHERE pk_rastreabilidade = " + cur.ObtenhaLongo("pk_rastreabilidade").ToString()).Execute();
                    }
                }
            }
            catch(Exception e)
            {
                return new Retorno(false,e.Message);
            }
            ret = ExcluirMovimentoRastreabilidades(lngSequencia, eTipo);

            return ret;
        }

        /// <summary>
        /// Status is true when the record has at least one movement row.
        /// </summary>
        public Retorno VerificaMovimentacaoPorProduto(long codigoRastreabilidade)
        {
            StringBuilder SQL = new StringBuilder();
            
            SQL.Append("SELECT * from tb_rastreabilidade_movimento where fk_rastreabilidade = " + codigoRastreabilidade.ToString());

            try
            {
                ICursor cur = ObtenhaComando(SQL.ToString()).ObtenhaCursor();
                return new JalteTia.DominioProblema.Retorno(cur.ExisteProximo());
            }
            catch(Exception e)
            {
                return new Retorno(false,e.Message);
            }
        }

        /// <summary>
        /// Same flag lookup as VerificarProdutoRastreabilidade, but an unknown product gives an
        /// explicit false.
        /// </summary>
        public Retorno VerificacaoHabilitadoRastreabilidadeProduto(string strCodigoProduto)
        {
            StringBuilder SQL = new StringBuilder();

            SQL.Append("SELECT controlar_rastreabilidade FROM produto where codigo = '" + EscaparTexto(strCodigoProduto) + "'");
            try
            {
                ICursor cur = ObtenhaComando(SQL.ToString()).ObtenhaCursor();
                if (cur.ExisteProximo())
                {
                    return new Retorno(cur.ObtenhaBoleano("controlar_rastreabilidade"));
                }
            }

            catch(Exception e)
            {
                return new Retorno(false,e.Message);
            }
            return new Retorno(false);
        }

        /// <summary>
        /// Lists a record's movements with document details in one query. Every possible document
        /// table is LEFT JOINed, and each CASE picks the number, date, sequence, item and person
        /// from the table that matches the type code. Codes not listed (OR, PA, CI, B) fall through
        /// to the order columns. AC uses the movement's own date and zero or empty values for the
        /// rest.
        /// </summary>
        public List<RastreabilidadeMovimento> ObterMovimentacoesRastreabilidade(long lngRastreabilidade)
        {
            List<RastreabilidadeMovimento> ret = new List<RastreabilidadeMovimento>();

            StringBuilder SQL = new StringBuilder();
            SQL.Append(" SELECT RM.pk_rastreabilidade_movimento,RM.fk_rastreabilidade,RM.quantidade,RMD.tipo_movimentacao, ");
            SQL.Append("        CASE WHEN RMD.tipo_movimentacao = 'S' THEN MNFS.numero_da_nota ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'E' THEN MNFE.numero ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'CE' THEN MNFET.numero ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'EC' THEN MNFET.numero ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'DV' THEN MNFD.numero ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'DC' THEN MNFS.numero_da_nota ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'C' THEN MNFC.numero_da_nota ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'VC' THEN MNFC.numero_da_nota ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'RV' THEN MNFC.numero_da_nota ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'AC' THEN 0 ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'SE' THEN MO.numero_pedido ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'EA' THEN IA.pk_id ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'SM' THEN IA.pk_id ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'SI' THEN IA.pk_id ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'ER' THEN IA.pk_id ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'SR' THEN IA.pk_id ");
            SQL.Append("             ELSE MO.numero_pedido END AS numero_documento, ");
            SQL.Append("        CASE WHEN RMD.tipo_movimentacao = 'S' THEN MNFS.data_de_emissao ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'E' THEN MNFE.data_de_entrada ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'CE' THEN MNFET.data_de_entrada ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'EC' THEN MNFET.data_de_entrada ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'DV' THEN MNFD.data_de_emissao ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'DC' THEN MNFS.data_de_emissao ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'AC' THEN RM.data_movimento ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'SE' THEN MO.data_de_emissao ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'C' THEN MNFC.data_de_emissao ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'VC' THEN MNFC.data_de_emissao ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'RV' THEN MNFC.data_de_emissao ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'EA' THEN IA.data_criacao ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'SM' THEN IA.data_criacao ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'SI' THEN IA.data_criacao ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'ER' THEN IA.data_criacao ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'SR' THEN IA.data_criacao ");
            SQL.Append("             ELSE MO.data_de_emissao END AS data_documento, ");
            SQL.Append("        CASE WHEN RMD.tipo_movimentacao = 'S' THEN MNFS.sequencia ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'E' THEN MNFE.sequencia ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'CE' THEN MNFET.sequencia ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'EC' THEN MNFET.sequencia ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'DV' THEN MNFD.sequencia ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'DC' THEN MNFS.sequencia ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'AC' THEN 0 ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'SE' THEN MO.sequencia ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'C' THEN MNFC.sequencia ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'VC' THEN MNFC.sequencia ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'RV' THEN MNFC.sequencia ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'EA' THEN IA.fk_ordemproducao ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'SM' THEN IA.fk_ordemproducao ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'SI' THEN IA.fk_ordemproducao ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'ER' THEN IA.fk_ordemproducao ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'SR' THEN IA.fk_ordemproducao ");
            SQL.Append("             ELSE MO.sequencia END AS sequencia, ");
            SQL.Append("        CASE WHEN RMD.tipo_movimentacao = 'S' THEN MNFS.pk_codigo ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'E' THEN MNFE.pk_codigo ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'CE' THEN MNFET.pk_codigo ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'EC' THEN MNFET.pk_codigo ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'DV' THEN MNFD.pk_codigo ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'DC' THEN MNFS.pk_codigo ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'AC' THEN 0 ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'SE' THEN MO.pk_codigo ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'C' THEN MNFC.pk_codigo ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'VC' THEN MNFC.pk_codigo ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'RV' THEN MNFC.pk_codigo ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'EA' THEN IAP.pk_id ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'SM' THEN IAP.pk_id ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'SI' THEN IAP.pk_id ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'ER' THEN IAP.pk_id ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'SR' THEN IAP.pk_id ");
            SQL.Append("             ELSE MO.pk_codigo END AS fk_item, ");
            SQL.Append("        CASE WHEN RMD.tipo_movimentacao = 'S' THEN MCNFS.codigo_do_cliente ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'E' THEN MCNFE.codigo_do_fornecedor ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'CE' THEN MCNFET.codigo_do_fornecedor ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'EC' THEN MCNFET.codigo_do_fornecedor ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'DV' THEN MCNFD.codigo_do_cliente ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'DC' THEN MCNFS.codigo_do_cliente ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'AC' THEN 0 ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'SE' THEN MCO.codigo_do_cliente ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'C' THEN MCNFC.codigo_do_cliente ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'VC' THEN MCNFC.codigo_do_cliente ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'RV' THEN MCNFC.codigo_do_cliente ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'EA' THEN 0 ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'SM' THEN 0 ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'SI' THEN 0 ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'ER' THEN 0 ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'SR' THEN 0 ");
            SQL.Append("             ELSE MCO.codigo_do_cliente END AS codigo_pessoa, ");
            SQL.Append("        CASE WHEN RMD.tipo_movimentacao = 'S' THEN MCNFS.nome_do_cliente ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'E' THEN MCNFE.nome_fornecedor ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'CE' THEN MCNFET.nome_fornecedor ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'EC' THEN MCNFET.nome_fornecedor ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'DV' THEN MCNFD.nome_do_cliente ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'DC' THEN MCNFS.nome_do_cliente ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'AC' THEN '' ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'SE' THEN MCO.nome_do_cliente ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'C' THEN MCNFC.nome_do_cliente ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'VC' THEN MCNFC.nome_do_cliente ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'RV' THEN MCNFC.nome_do_cliente ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'EA' THEN '' ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'SM' THEN '' ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'SI' THEN '' ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'ER' THEN '' ");
            SQL.Append("             WHEN RMD.tipo_movimentacao = 'SR' THEN '' ");
            SQL.Append("             ELSE MCO.nome_do_cliente END AS nome_pessoa ");
            SQL.Append(" FROM  tb_rastreabilidade_movimento AS RM INNER JOIN ");
            SQL.Append("       tb_rastreabilidade_movimento_documento AS RMD ON RM.pk_rastreabilidade_movimento = RMD.fk_rastreabilidade_movimento LEFT JOIN ");
            SQL.Append("       movimento_orcamento AS MO ON RMD.fk_item_orcamento = MO.pk_codigo LEFT JOIN ");
            SQL.Append("       movimento_cabecalho_orcamento AS MCO ON MCO.sequencia = MO.sequencia LEFT JOIN ");
            SQL.Append("       movimento_nota_fiscal_saida AS MNFS ON RMD.fk_item_saida = MNFS.pk_codigo LEFT JOIN ");
            SQL.Append("       movimento_cabecalho_nota_fiscal_saida AS MCNFS ON MCNFS.sequencia = MNFS.sequencia LEFT JOIN ");
            SQL.Append("       movimento_nota_fiscal_entrada AS MNFE ON RMD.fk_item_entrada = MNFE.pk_codigo LEFT JOIN ");
            SQL.Append("       movimento_cabecalho_nota_fiscal_entrada AS MCNFE ON MCNFE.sequencia = MNFE.sequencia LEFT JOIN ");
            SQL.Append("       movimento_nota_fiscal_entrada_tmp AS MNFET ON RMD.fk_item_entrada = MNFET.pk_codigo LEFT JOIN ");
            SQL.Append("       movimento_cabecalho_nota_fiscal_entrada_tmp AS MCNFET ON MCNFET.sequencia = MNFET.sequencia LEFT JOIN ");
            SQL.Append("       movimento_nota_fiscal_devolvida AS MNFD ON RMD.fk_item_devolvida = MNFD.pk_codigo LEFT JOIN ");
            SQL.Append("       movimento_cabecalho_nota_fiscal_devolvida AS MCNFD ON MCNFD.sequencia = MNFD.sequencia LEFT JOIN ");
            SQL.Append("       movimento_nota_fiscal_cancelada AS MNFC ON RMD.fk_item_cancelada = MNFC.pk_codigo LEFT JOIN ");
            SQL.Append("       movimento_cabecalho_nota_fiscal_cancelada AS MCNFC ON MCNFC.sequencia = MNFC.sequencia LEFT JOIN ");
            SQL.Append("       tb_chf_apontamento_produto  AS IAP ON IAP.pk_id = RMD.fk_apontamento_produto  LEFT JOIN ");
            SQL.Append("       tb_chf_apontamento  AS IA ON IA.pk_id = IAP.fk_apontamento ");
            SQL.Append(" WHERE RM.fk_rastreabilidade = " + lngRastreabilidade.ToString());

            try
            {
                ICursor cur = ObtenhaComando(SQL.ToString()).ObtenhaCursor();
                if (cur.ExisteProximo())
                {
                    while (cur.Proximo())
                    {
                        RastreabilidadeMovimento rastMov = new RastreabilidadeMovimento();
                        rastMov.Codigo = cur.ObtenhaLongo("pk_rastreabilidade_movimento");
                        rastMov.Documento = cur.ObtenhaLongo("numero_documento");
                        rastMov.DataDocumento = cur.ObtenhaData("data_documento");
                        rastMov.Movimento = cur.ObtenhaLongo("sequencia");
                        rastMov.ItemMovimento = cur.ObtenhaLongo("fk_item");
                        // Person is built as code and name joined by " - "; for AC and industry
                        // movements this gives "0 - ".
                        rastMov.Pessoa = cur.ObtenhaString("codigo_pessoa") + " - " + cur.ObtenhaString("nome_pessoa");
                        rastMov.Rastreabilidade = cur.ObtenhaLongo("fk_rastreabilidade");
                        // Stored codes go back through ObterTipoMovimentoEnum, where unknown codes
                        // become Orcamento.
                        rastMov.TipoMovimento = ObterTipoMovimentoEnum(cur.ObtenhaString("tipo_movimentacao"));
                        rastMov.Quantidade = cur.ObtenhaDecimal("quantidade");

                        ret.Add(rastMov);
                    }
                }
            }
            catch
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Groups records under their products. The first query lists products that have records; a
        /// second query per product loads its records. With bolApenasQtdeDisponivel, only records
        /// with a balance above zero are kept, so a product whose records are all at zero still
        /// appears, with an empty list.
        /// </summary>
        public List<Produto> ObterRastreabilidadesAgrupadas(string strProduto, bool bolApenasQtdeDisponivel)
        {
            List<Produto> ret = new List<Produto>();
            List<Rastreabilidade> Rastreabilidades = new List<Rastreabilidade>();

            StringBuilder SQL = new StringBuilder();
            SQL.Append(" SELECT P.codigo,P.descricao FROM tb_rastreabilidade AS R INNER JOIN produto AS P ON R.fk_produto = P.codigo ");
            if (strProduto != "")
                SQL.Append(" WHERE fk_produto = '" + EscaparTexto(strProduto) + "'");
            SQL.Append(" GROUP BY P.codigo,P.descricao ");


            ICursor cur = ObtenhaComando(SQL.ToString()).ObtenhaCursor();
            if (cur.ExisteProximo())
            {
                while (cur.Proximo())
                {
                    Rastreabilidades = new List<Rastreabilidade>();
                    Produto prod = new Produto();
                    prod.Codigo = cur.ObtenhaString("codigo");
                    prod.Nome = cur.ObtenhaString("descricao");
                    SQL.Clear();
                    SQL.Append("SELECT * FROM tb_rastreabilidade WHERE fk_produto = '" + EscaparTexto(prod.Codigo) + "'");
                    if (bolApenasQtdeDisponivel)
                        SQL.Append(" AND quantidade_atual > 0 ");
                    ICursor curRast = ObtenhaComando(SQL.ToString()).ObtenhaCursor();
                    while (curRast.Proximo())
                    {
                        Rastreabilidade rast = new Rastreabilidade();
                        rast.CodigoProduto = prod.Codigo;
                        rast.Codigo = curRast.ObtenhaLongo("pk_rastreabilidade");
                        rast.DataEntrada = curRast.ObtenhaData("data_entrada");
                        rast.DescricaoProduto = prod.Nome;
                        rast.Descricao = curRast.ObtenhaString("descricao");
                        rast.Identificador = curRast.ObtenhaString("Identificador");
                        rast.QuantidadeAtual = curRast.ObtenhaDecimal("quantidade_atual");
                        rast.QuantidadeInicial = curRast.ObtenhaDecimal("quantidade_inicial");
                        Rastreabilidades.Add(rast);
                    }
                    prod.Rastreabilidades = Rastreabilidades;
                    ret.Add(prod);
                }
            }
            return ret;
        }

        /// <summary>
        /// Compares each product's stock with the sum of its record balances. The INNER JOIN to
        /// estoque leaves out products without a stock row, and records with an empty identifier
        /// are not counted. ApenasComDiferenca keeps only mismatches, e.g. stock 40 against 35
        /// traced.
        /// </summary>
        public List<Produto> ObterProdutos(FiltrosRastreabilidade Filtros)
        {
            List<Produto> ret = new List<Produto>();
            StringBuilder SQL = new StringBuilder();
            SQL.Append(" SELECT * FROM ");
            SQL.Append(" (SELECT PRO.codigo,PRO.descricao,EST.quantidade,SUM(RAST.quantidade_atual) as quantidade_rastreabilidade ");
            SQL.Append(" FROM produto AS PRO INNER JOIN ");
            SQL.Append("      estoque AS EST ON PRO.codigo = EST.codigo_do_produto INNER JOIN ");
            SQL.Append("      tb_rastreabilidade AS RAST ON PRO.codigo = RAST.fk_produto ");
            SQL.Append(" WHERE RAST.identificador <> '' ");

            if (Filtros.CodigoProduto != "")
                SQL.Append("   AND PRO.codigo = '" + EscaparTexto(Filtros.CodigoProduto) + "' ");
            if (Filtros.CodigoGrupoProduto != "")
                SQL.Append("   AND PRO.codigo_grupo = '" + EscaparTexto(Filtros.CodigoGrupoProduto) + "' ");
            if (Filtros.Rastreabilidade != "")
                SQL.Append("   AND RAST.identificador = '" + EscaparTexto(Filtros.Rastreabilidade) + "' ");

            SQL.Append(" GROUP BY PRO.codigo,PRO.descricao,EST.quantidade) AS prod_rast ");
            if (Filtros.ApenasComDiferenca)
                SQL.Append(" WHERE quantidade <> quantidade_rastreabilidade ");

            ICursor cur = ObtenhaComando(SQL.ToString()).ObtenhaCursor();
            if (cur.ExisteProximo())
            {
                while (cur.Proximo())
                {
                    Produto prod = new Produto();
                    prod.Codigo = cur.ObtenhaString("codigo");
                    prod.Nome = cur.ObtenhaString("descricao");
                    prod.Estoque.Quantidade = cur.ObtenhaDecimal("quantidade");
                    prod.Estoque.QuantidadeRastreabilidade = cur.ObtenhaDecimal("quantidade_rastreabilidade");
                    ret.Add(prod);
                }
            }

            return ret;
        }

        /// <summary>
        /// A non-empty strIdentificador takes precedence over the numeric key. When nothing
        /// matches, a new Rastreabilidade with default values is returned instead of null.
        /// </summary>
        public Rastreabilidade ObterRastreabilidade(long lngRastreabilidade, string strIdentificador = "")
        {
            Rastreabilidade rast = new Rastreabilidade();
            StringBuilder SQL = new StringBuilder();
            SQL.Append(" SELECT R.*,P.descricao as prod, teer.fk_endereco_estoque as endereco FROM tb_rastreabilidade AS R INNER JOIN produto AS P ON R.fk_produto = P.codigo ");
            SQL.Append(" LEFT JOIN tb_endereco_estoque_rastreabilidade teer on teer.fk_rastreabilidade = R.identificador ");

            if (strIdentificador == "")
                SQL.Append(" WHERE pk_rastreabilidade = " + lngRastreabilidade.ToString());
            else
                SQL.Append(" WHERE identificador = '" + EscaparTexto(strIdentificador) + "'");
            
            ICursor cur = ObtenhaComando(SQL.ToString()).ObtenhaCursor();
            if (cur.ExisteProximo())
            {
                cur.Proximo();
                rast.CodigoProduto = cur.ObtenhaString("fk_produto");
                rast.Codigo = cur.ObtenhaLongo("pk_rastreabilidade");
                rast.DataEntrada = cur.ObtenhaData("data_entrada");
                rast.DescricaoProduto = cur.ObtenhaString("prod");
                rast.Descricao = cur.ObtenhaString("descricao");
                rast.Identificador = cur.ObtenhaString("identificador");
                rast.QuantidadeAtual = cur.ObtenhaDecimal("quantidade_atual");
                rast.QuantidadeInicial = cur.ObtenhaDecimal("quantidade_inicial");
                rast.CodigoEnderecoEstoque = cur.ObtenhaLongo("endereco");
            }

            return rast;
        }

        /// <summary>
        /// Status is true when the stored balance covers the requested amount; equal values pass,
        /// e.g. a balance of 10 for a use of 10. An unknown key gives false.
        /// </summary>
        public Retorno VerificarDisponibilidadeRastreabilidadeItem(long lngRastreabilidade, decimal QuantidadeUsada)
        {
            StringBuilder SQL = new StringBuilder();
            SQL.Append(" SELECT R.quantidade_atual ");
            SQL.Append(" FROM tb_rastreabilidade AS R ");
            SQL.Append(" WHERE R.pk_rastreabilidade = " + lngRastreabilidade.ToString());

            try
            {
                ICursor cur = ObtenhaComando(SQL.ToString()).ObtenhaCursor();
                if (cur.ExisteProximo())
                {
                    cur.Proximo();
                    return new Retorno(cur.ObtenhaDecimal("quantidade_atual") >= QuantidadeUsada);
                }
            }
            catch (Exception e)
            {
                return new Retorno(false, e.Message);
            }
            return new Retorno(false);
        }

        /// <summary>
        /// Status is true only when tipo_controle_rastreabilidade in dados_impressora equals 1.
        /// </summary>
        public Retorno VerificarControleNaVenda()
        {
            try
            {
                ICursor cur = ObtenhaComando("SELECT tipo_controle_rastreabilidade FROM dados_impressora").ObtenhaCursor();
                if (cur.ExisteProximo())
                    return new Retorno(cur.ObtenhaInteiro("tipo_controle_rastreabilidade") == 1);
            }
            catch (Exception e)
            {
                return new Retorno(false, e.Message);
            }
            return new Retorno(false);
        }

        /// <summary>
        /// Status is true only when sep_est_obrigatorio is greater than 1.
        /// </summary>
        public Retorno VerificarSeparacaoPosFaturamento()
        {
            try
            {
                ICursor cur = ObtenhaComando("SELECT sep_est_obrigatorio FROM dados_impressora").ObtenhaCursor();
                if (cur.ExisteProximo())
                    return new Retorno(cur.ObtenhaInteiro("sep_est_obrigatorio") > 1);
            }
            catch (Exception e)
            {
                return new Retorno(false, e.Message);
            }
            return new Retorno(false);
        }

        /// <summary>
        /// Saves a separation inside its own transaction. Quantities from any earlier
        /// SeparacaoEstoque save are returned first, so saving again does not subtract twice. Then
        /// each item that has records is moved out: an open separation as SeparacaoEstoque on the
        /// order item; a closed one as Venda on the sale item when post-billing separation is set,
        /// otherwise as PedidoAberto on the order item. Any failure rolls back.
        /// </summary>
        public Retorno InserirSeparacao(long lngSequencia, List<ItemMovimentacao> Itens, bool bolEncerrada)
        {
            Retorno ret = new Retorno();

            InicieTransacao();
            bool bolPosFaturamento = VerificarSeparacaoPosFaturamento().Status;
            // Only links with the SeparacaoEstoque code are undone here; PedidoAberto or Venda
            // links from an earlier closed save are left as they are.
            ret = RetornarRastreabilidades(lngSequencia, ETipoMovimento.SeparacaoEstoque);
            if (!ret.Status)
            {
                RejeiteTransacao();
                return ret;
            }

            long i = 0;
            while (i < Itens.Count)
            {
                ItemMovimentacao item = Itens[(int)i];
                if (item.Rastreabilidades.Count > 0)
                {
                    if (bolEncerrada)
                    {
                        if (bolPosFaturamento)
                        {
                            // item.Identificador holds the order item key, so for Venda it is
                            // translated to the matching sale item key.
                            ret = LancarRastreabilidadesSaida(item.Rastreabilidades, ObterCodigoItemVenda(item.Identificador), ETipoMovimento.Venda);
                            if (!ret.Status)
                            {
                                RejeiteTransacao();
                                return ret;
                            }
                        }
                        else
                        {
                            ret = LancarRastreabilidadesSaida(item.Rastreabilidades, item.Identificador, ETipoMovimento.PedidoAberto);
                            if (!ret.Status)
                            {
                                RejeiteTransacao();
                                return ret; 
                            }
                        }
                    }
                    else
                    {
                        ret = LancarRastreabilidadesSaida(item.Rastreabilidades, item.Identificador, ETipoMovimento.SeparacaoEstoque);
                        if (!ret.Status)
                        {
                            RejeiteTransacao();
                            return ret; 
                        }
                    }
                }
                i++;
            }

            AceiteTransacao();
            return ret;
        }

        /// <summary>
        /// Sets every link row of the purchase items being checked for a sequence back to 'CE'.
        /// Status becomes true only inside the loop, so a sequence with no link rows returns the
        /// fresh Retorno unchanged.
        /// </summary>
        private Retorno VoltarMovimentoConferencia(long lngSequencia)
        {
            StringBuilder Movimento = new StringBuilder();
            Retorno ret = new Retorno();

            Movimento.Append(" SELECT RMD.pk_rastreabilidade_mov_documento ");
            Movimento.Append(" FROM movimento_nota_fiscal_entrada_tmp AS MNFE INNER JOIN ");
            Movimento.Append("      tb_rastreabilidade_movimento_documento AS RMD ON MNFE.pk_codigo = RMD.fk_item_entrada ");
            Movimento.Append(" WHERE MNFE.sequencia = " + lngSequencia.ToString());

            try
            {
                ICursor cur = ObtenhaComando(Movimento.ToString()).ObtenhaCursor();
                while (cur.Proximo())
                {
                    int i = ObtenhaComando("UPDATE tb_rastreabilidade_movimento_documento SET tipo_movimentacao = 'CE' WHERE pk_rastreabilidade_mov_documento = " + cur.ObtenhaLongo("pk_rastreabilidade_mov_documento").ToString()).Execute();
                    if (i == 0)
                        return new Retorno(false);
                    ret.Status = true;
                }
            }
            catch (Exception e)
            {
                return new Retorno(false, e.Message);
            }
            return ret;
        }

        /// <summary>
        /// Stores which records of a purchase under check were confirmed. All links are reset to
        /// CE, and then records flagged Conferido get EC on the first link row the query returns.
        /// ObterConferencias and ObterRastreabilidadesItem read the EC code back.
        /// </summary>
        public Retorno AtualizarMovimentoCompraConferida(long lngSequencia, List<List<Rastreabilidade>> Itens)
        {
            StringBuilder sqlRastreabilidade = new StringBuilder();
            long i, j;
            Retorno ret = new Retorno();

            ret = VoltarMovimentoConferencia(lngSequencia);
            if (!ret.Status)
            {
                return ret;
            }

            i = 0;
            while (i < Itens.Count)
            {
                List<Rastreabilidade> rasts = Itens[(int)i];
                j = 0;
                while (j < rasts.Count)
                {
                    Rastreabilidade rast = rasts[(int)j];
                    if (rast.Conferido)
                    {
                        sqlRastreabilidade.Clear();
                        sqlRastreabilidade.Append("SELECT RMD.pk_rastreabilidade_mov_documento ");
                        sqlRastreabilidade.Append(" FROM tb_rastreabilidade_movimento_documento AS RMD INNER JOIN ");
                        sqlRastreabilidade.Append("     tb_rastreabilidade_movimento AS RM ON RMD.fk_rastreabilidade_movimento = RM.pk_rastreabilidade_movimento INNER JOIN ");
                        sqlRastreabilidade.Append("     tb_rastreabilidade AS R ON RM.fk_rastreabilidade = R.pk_rastreabilidade ");
                        sqlRastreabilidade.Append(" WHERE R.pk_rastreabilidade = " + rast.Codigo.ToString());

                        ICursor cur = ObtenhaComando(sqlRastreabilidade.ToString()).ObtenhaCursor();
                        if (cur.ExisteProximo())
                        {
                            cur.Proximo();
                            ret.CodigoRegistro = ObtenhaComando("UPDATE tb_rastreabilidade_movimento_documento SET tipo_movimentacao = 'EC' WHERE pk_rastreabilidade_mov_documento = " + cur.ObtenhaLongo("pk_rastreabilidade_mov_documento").ToString()).Execute();
                            if (ret.CodigoRegistro == 0)
                                return new Retorno(false);
                            ret.Status = true;
                        }
                    }
                    j++;
                }
                i++;
            }
            return ret;
        }

        /// <summary>
        /// Finishes a purchase check: the item's link rows move from the temporary item key to the
        /// final one and become 'E'. Each listed record's balance is set to its initial quantity,
        /// replacing the zero stored at entry. CodigoRegistro holds the last update's count, and
        /// Status is not set here.
        /// </summary>
        public Retorno FinalizarConferenciaCompra(ItemMovimentacao Item)
        {
            Retorno ret = new Retorno();

            ret.CodigoRegistro = ObtenhaComando("UPDATE tb_rastreabilidade_movimento_documento SET tipo_movimentacao = 'E',fk_item_entrada = " + Item.Identificador.ToString() + " WHERE fk_item_entrada = " + Item.IdentificadorTmp.ToString()).Execute();

            long i = 0;
            while (i < Item.Rastreabilidades.Count)
            {
                IRastreabilidade rast = new Rastreabilidade();
                rast = Item.Rastreabilidades[(int)i];
                ret.CodigoRegistro = ObtenhaComando("UPDATE tb_rastreabilidade SET quantidade_atual = quantidade_inicial WHERE pk_rastreabilidade = " + rast.Codigo.ToString()).Execute();
                i++;
            }

            return ret;
        }

        /// <summary>
        /// Returns one list per temporary purchase item of the sequence, holding the records whose
        /// link rows are marked EC. DISTINCT applies to the whole row of item key and product code.
        /// </summary>
        public List<List<Rastreabilidade>> ObterConferencias(long lngSequencia)
        {
            List<List<Rastreabilidade>> Itens = new List<List<Rastreabilidade>>();
            StringBuilder Conferencia = new StringBuilder();

            Conferencia.Append(" SELECT DISTINCT(MNFE.pk_codigo), MNFE.codigo_do_produto ");
            Conferencia.Append(" FROM tb_rastreabilidade_movimento AS RM INNER JOIN ");
            Conferencia.Append("      tb_rastreabilidade_movimento_documento AS RMD ON RM.pk_rastreabilidade_movimento = RMD.fk_rastreabilidade_movimento INNER JOIN ");
            Conferencia.Append("      movimento_nota_fiscal_entrada_tmp AS MNFE ON RMD.fk_item_entrada = MNFE.pk_codigo ");
            Conferencia.Append(" WHERE MNFE.sequencia = " + lngSequencia.ToString() + " AND RMD.tipo_movimentacao = 'EC' ");

            ICursor cur = ObtenhaComando(Conferencia.ToString()).ObtenhaCursor();
            while (cur.Proximo())
            {
                List<Rastreabilidade> Itens2 = new List<Rastreabilidade>();

                Conferencia.Clear();
                Conferencia.Append(" SELECT * ");
                Conferencia.Append(" FROM tb_rastreabilidade AS R INNER JOIN ");
                Conferencia.Append("      tb_rastreabilidade_movimento AS RM ON R.pk_rastreabilidade = RM.fk_rastreabilidade INNER JOIN ");
                Conferencia.Append("      tb_rastreabilidade_movimento_documento AS RMD ON RM.pk_rastreabilidade_movimento = RMD.fk_rastreabilidade_movimento ");
                Conferencia.Append(" WHERE RMD.fk_item_entrada = " + cur.ObtenhaLongo("Pk_codigo").ToString() + " AND RMD.tipo_movimentacao = 'EC' ");

                ICursor cur2 = ObtenhaComando(Conferencia.ToString()).ObtenhaCursor();
                while (cur2.Proximo())
                {
                    Rastreabilidade rast = new Rastreabilidade();
                    rast.Codigo = cur2.ObtenhaLongo("pk_rastreabilidade");
                    rast.DataEntrada = cur2.ObtenhaData("data_entrada");
                    rast.Descricao = cur2.ObtenhaString("descricao");
                    rast.Identificador = cur2.ObtenhaString("Identificador");
                    rast.CodigoProduto = cur2.ObtenhaString("fk_produto");
                    rast.QuantidadeAtual = cur2.ObtenhaDecimal("quantidade_atual");
                    rast.QuantidadeInicial = cur2.ObtenhaDecimal("quantidade_inicial");
                    rast.QuantidadeRastreabilidades = 1;

                    Itens2.Add(rast);
                }
                Itens.Add(Itens2);
            }

            return Itens;
        }

        /// <summary>
        /// The first movement by key is taken as the one that created the record; editing is
        /// allowed when that movement was AC, E, EC or CE. A record with no movements gives false.
        /// </summary>
        public Retorno VerificarPermissaoAlteracao(long lngRastreabilidade)
        {
            StringBuilder SQL = new StringBuilder();
            SQL.Append(" SELECT RMD.tipo_movimentacao ");
            SQL.Append(" FROM tb_rastreabilidade AS R INNER JOIN ");
            SQL.Append("       tb_rastreabilidade_movimento AS RM ON R.pk_rastreabilidade = RM.fk_rastreabilidade INNER JOIN ");
            SQL.Append("       tb_rastreabilidade_movimento_documento AS RMD ON RM.pk_rastreabilidade_movimento = RMD.fk_rastreabilidade_movimento ");
            SQL.Append(" WHERE r.pk_rastreabilidade = " + lngRastreabilidade.ToString());
            SQL.Append(" ORDER BY RM.pk_rastreabilidade_movimento ");

            try
            {
                ICursor cur = ObtenhaComando(SQL.ToString()).ObtenhaCursor();
                if (cur.ExisteProximo())
                    return new Retorno(cur.ObtenhaString("tipo_movimentacao") == "AC" || cur.ObtenhaString("tipo_movimentacao") == "E" || cur.ObtenhaString("tipo_movimentacao") == "EC" || cur.ObtenhaString("tipo_movimentacao") == "CE");
            }
            catch(Exception e)
            {
                return new Retorno(false,e.Message);
            }
            return new Retorno(false);
        }

        /// <summary>
        /// Status is true when the record's first movement is AC, i.e. it was created through the
        /// manual adjustment path.
        /// </summary>
        public Retorno VerificarEntradaManual(long lngRastreabilidade)
        {
            StringBuilder SQL = new StringBuilder();
            SQL.Append(" SELECT RMD.tipo_movimentacao ");
            SQL.Append(" FROM tb_rastreabilidade AS R INNER JOIN ");
            SQL.Append("       tb_rastreabilidade_movimento AS RM ON R.pk_rastreabilidade = RM.fk_rastreabilidade INNER JOIN ");
            SQL.Append("       tb_rastreabilidade_movimento_documento AS RMD ON RM.pk_rastreabilidade_movimento = RMD.fk_rastreabilidade_movimento ");
            SQL.Append(" WHERE r.pk_rastreabilidade = " + lngRastreabilidade.ToString());
            SQL.Append(" ORDER BY RM.pk_rastreabilidade_movimento ");

            try
            {
                ICursor cur = ObtenhaComando(SQL.ToString()).ObtenhaCursor();
                if (cur.ExisteProximo())
                    return new Retorno(cur.ObtenhaString("tipo_movimentacao") == "AC");
            }
            catch(Exception e)
            {
                return new Retorno(false,e.Message);
            }
            return new Retorno(false);
        }

        /// <summary>
        /// Returns fk_item_entrada from the first link row of the record, or 0 when there is none
        /// or the query fails.
        /// </summary>
        public long ObterPkItemCompra(long lngRastreabilidade)
        {
            StringBuilder SQL = new StringBuilder();
            SQL.Append(" SELECT RMD.fk_item_entrada ");
            SQL.Append(" FROM tb_rastreabilidade AS R INNER JOIN ");
            SQL.Append("       tb_rastreabilidade_movimento AS RM ON R.pk_rastreabilidade = RM.fk_rastreabilidade INNER JOIN ");
            SQL.Append("       tb_rastreabilidade_movimento_documento AS RMD ON RM.pk_rastreabilidade_movimento = RMD.fk_rastreabilidade_movimento ");
            SQL.Append(" WHERE r.pk_rastreabilidade = " + lngRastreabilidade.ToString());

            try
            {
                ICursor cur = ObtenhaComando(SQL.ToString()).ObtenhaCursor();
                if (cur.ExisteProximo())
                    return cur.ObtenhaLongo("fk_item_entrada");
            }
            catch
            {
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// Updates a record's description and both quantities inside its own transaction, then sets
        /// every movement row of the record to QuantidadeInicial, not only the entry movement. If
        /// either update changes no rows, or the log write fails, the transaction is rolled back.
        /// </summary>
        public Retorno AlterarRastreabilidade(Rastreabilidade rast)
        {
            Retorno ret = new Retorno();
            StringBuilder SQL = new StringBuilder();

            SQL.Append("UPDATE tb_rastreabilidade SET ");
            SQL.Append(" descricao = '" + EscaparTexto(rast.Descricao) + "',");
            SQL.Append(" quantidade_inicial = " + rast.QuantidadeInicial.ToString().Replace(",",".") + ", ");
            SQL.Append(" quantidade_atual = " + rast.QuantidadeAtual.ToString().Replace(",","."));
            SQL.Append(" WHERE pk_rastreabilidade = " + rast.Codigo.ToString());
            InicieTransacao();
            ret.CodigoRegistro = ObtenhaComando(SQL.ToString()).Execute();
            if(ret.CodigoRegistro == 0)
            {
                RejeiteTransacao();
                ret.Status = false;
                return ret;
            }
            SQL.Clear();
            SQL.Append("UPDATE tb_rastreabilidade_movimento SET ");
            SQL.Append(" quantidade = " + rast.QuantidadeInicial.ToString().Replace(",", "."));
            SQL.Append(" WHERE fk_rastreabilidade = " + rast.Codigo.ToString());

            ret.CodigoRegistro = ObtenhaComando(SQL.ToString()).Execute();
            if(ret.CodigoRegistro == 0)
            {
                RejeiteTransacao();
                ret.Status = false;
                return ret;
            }
            ret = GravarLogSenha(new LogSenha(DateTime.Now, "Alteração da Rastreabilidade " + rast.Codigo.ToString() + " descrição alterada " + rast.Descricao + " quantidade alterada " + rast.QuantidadeInicial.ToString(), "Alteração de Rastreabilidade"));
            if (!ret.Status)
            {
                RejeiteTransacao();
                return ret;
            }
            AceiteTransacao();
            return ret;
        }

        public Retorno VerificarRelacaoRastreabilidade(long lngSequenciaVenda, string strCodigoProduto)
        {
            StringBuilder SQL = new StringBuilder();
            string strTabelaSaida, strCampoFK;

            // The table and column names come from fixed literals chosen here, never from the
            // arguments: order items while a separation is open, sale items otherwise.
            if (VerificarSeparacaoAberta(lngSequenciaVenda).Status)
            {
                strTabelaSaida = "movimento_orcamento";
                strCampoFK = "fk_item_orcamento";
            }
            else
            {
                strTabelaSaida = "movimento_nota_fiscal_saida";
                strCampoFK = "fk_item_saida";
            }

            SQL.Append(" SELECT count(*) AS qtdrastreabilidades ");
            SQL.Append(" FROM " + strTabelaSaida + " AS MNFS INNER JOIN ");
            SQL.Append("      tb_rastreabilidade_movimento_documento AS RMD ON MNFS.pk_codigo = RMD." + strCampoFK + " ");
            SQL.Append(" WHERE MNFS.sequencia = " + lngSequenciaVenda.ToString() + " AND MNFS.codigo_do_produto = '" + EscaparTexto(strCodigoProduto) + "'");

            try
            {
                ICursor cur = ObtenhaComando(SQL.ToString()).ObtenhaCursor();
                if (cur.ExisteProximo())
                    return new Retorno(cur.ObtenhaDecimal("QtdRastreabilidades") > 0);
            }
            catch (Exception e)
            {
                return new Retorno(false, e.Message);
            }
            return new Retorno(false);
        }

        /// <summary>
        /// Authorization is a row in menu with this exact name for the user; any matching row
        /// grants it.
        /// </summary>
        public Retorno VerificarAutorizacaoVendaRastreabilidadeFechada(int codigoUsuario)
        {
            string SQL = "SELECT * FROM menu WHERE nome = 'Venda de Rastreabilidade Fechada' AND usuario = " + codigoUsuario.ToString();
            ICursor cur = ObtenhaComando(SQL).ObtenhaCursor();
            if (cur.ExisteProximo())
                return new Retorno(true);
            else
                return new Retorno(false);
        }

        /// <summary>
        /// Same pattern as InserirRastreabilidade: insert, treat zero rows as failure, then read
        /// the new key from MAX(pk_lote). CodigoVinculoRast must already hold the record key.
        /// </summary>
        public Retorno InserirLoteRastreabilidade(IRastreabilidadeLote lote)
        {
            StringBuilder Campos = new StringBuilder();
            StringBuilder Valores = new StringBuilder();
            Retorno ret = new Retorno();

            Campos.Append("fk_rastreabilidade, numero_lote, peso_liquido, peso_bruto ");
            Valores.Append(lote.CodigoVinculoRast.ToString() + ", ");
            Valores.Append("'" + EscaparTexto(lote.NumeroLote) + "', ");
            Valores.Append(lote.PesoLiquido.ToString().Replace(",", ".") + ", "); 
            Valores.Append(lote.PesoBruto.ToString().Replace(",", "."));
            try
            {
                ret.CodigoRegistro = ObtenhaComando("INSERT INTO tb_rastreabilidade_lote (" + Campos.ToString() + ") VALUES (" + Valores.ToString() + ")").Execute();
                if (ret.CodigoRegistro == 0)
                {
                    ret.Status = false;
                    ret.Mensagem = "Não foi possível inserir o lote da rastreabilidade!";
                }
                else
                {
                    ret.Mensagem = "Lote da rastreabilidade inserida com sucesso";
                    ret.Status = true;
                    ICursor cur = ObtenhaComando("SELECT MAX(pk_lote) AS ultimo FROM tb_rastreabilidade_lote ").ObtenhaCursor();
                    if (cur.ExisteProximo())
                    {
                        cur.Proximo();
                        ret.CodigoRegistro = cur.ObtenhaLongo("ultimo");
                    }
                }
                return ret;
            }
            catch (Exception e)
            {
                return new Retorno(false, e.Message);
            }
        }

        /// <summary>
        /// Reads the first lot row of a record. No row, or a query error, gives a blank
        /// RastreabilidadeLote rather than null.
        /// </summary>
        public RastreabilidadeLote ObterLoteRastreabilidade(long codigoRast)
        {
            RastreabilidadeLote ret = new RastreabilidadeLote();
            StringBuilder Campos = new StringBuilder();

            Campos.Append(" SELECT pk_lote, fk_rastreabilidade, numero_lote, peso_liquido, peso_bruto ");
            Campos.Append(" FROM tb_rastreabilidade_lote ");
            Campos.Append(" WHERE fk_rastreabilidade = " + codigoRast.ToString());
            try
            {
                ICursor cur = ObtenhaComando(Campos.ToString()).ObtenhaCursor();
                if (cur.ExisteProximo())
                {
                    cur.Proximo();
                    ret.Codigo = cur.ObtenhaLongo("pk_lote");
                    ret.CodigoVinculoRast = cur.ObtenhaLongo("fk_rastreabilidade");
                    ret.NumeroLote = cur.ObtenhaString("numero_lote");
                    ret.PesoLiquido = cur.ObtenhaDecimal("peso_liquido");
                    ret.PesoBruto = cur.ObtenhaDecimal("peso_bruto");
                }
            }
            catch
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Labels used in log messages; unlisted values read "Orçamento", matching the fallbacks of
        /// the code mappings.
        /// </summary>
        public string ObterDescricaoTipoMovimento(ETipoMovimento enumTipoMovimento)
        {
            switch (enumTipoMovimento)
            {
                case ETipoMovimento.AcertoEstoque:
                    return "Acerto Estoque";
                case ETipoMovimento.Venda:
                    return "Vendas";
                case ETipoMovimento.Compra:
                    return "Compras";
                case ETipoMovimento.DevolucaoVenda:
                    return "Devolução Vendas";
                case ETipoMovimento.DevolucaoCompra:
                    return "Devolução Compras";
                case ETipoMovimento.Canceladas:
                    return "Canceladas";
                case ETipoMovimento.VendaCancelada:
                    return "Venda Cancelada";
                case ETipoMovimento.DevolucaoVendaCancelada:
                    return "Retorno Venda";
                case ETipoMovimento.Orcamento:
                    return "Orçamento";
                case ETipoMovimento.PedidoAberto:
                    return "Pedido Aberto";
                case ETipoMovimento.SeparacaoEstoque:
                    return "Separação Estoque";
                case ETipoMovimento.ConferenciaCompra:
                    return "Conferência Entrada";
                case ETipoMovimento.EntradaPorCompra:
                    return "Entrada Conferida";
                case ETipoMovimento.IndustriaEntradaPA:
                    return "Indústria Entrada P.A.";
                case ETipoMovimento.IndustriaSaidaMP:
                    return "Indústria Saída M.P.";
                case ETipoMovimento.IndustriaSaidaPI:
                    return "Indústria Saída P.I.";
                case ETipoMovimento.IndustriaEntradaRefugo:
                    return "Indústria Entrada Refugo";
                case ETipoMovimento.IndustriaSaidaRefugo:
                    return "Indústria Saída Refugo";
                case ETipoMovimento.IndustriaCancelSaidaPA:
                    return "Indústria Cancel. Saída P.A.";
                default:
                    return "Orçamento";
            }
        }

        /// <summary>
        /// Links a stock address to the record by its identifier. Failures are not reported: the
        /// Retorno built here is discarded, and exceptions are swallowed.
        /// </summary>
        private void InserirEnderecoEstoqueRastreabilidade(IRastreabilidade rast)
        {
            StringBuilder Campos = new StringBuilder();
            StringBuilder Valores = new StringBuilder();
            Retorno ret = new Retorno();

            Campos.Append("fk_endereco_estoque,fk_rastreabilidade");
            Valores.Append(rast.CodigoEnderecoEstoque.ToString() + ",");
            Valores.Append("'" + EscaparTexto(rast.Identificador) + "'");
            try
            {
                ret.CodigoRegistro = ObtenhaComando("INSERT INTO tb_endereco_estoque_rastreabilidade (" + Campos.ToString() + ") VALUES (" + Valores.ToString() + ")").Execute();
                if (ret.CodigoRegistro == 0)
                {
                    ret.Status = false;
                    ret.Mensagem = "Não foi possível inserir a rastreabilidade!";
                }
            }
            catch
            {       
            }
        }

        /// <summary>
        /// Like LancarRastreabilidadesSaida, but the balance is always reduced, Orcamento included.
        /// DataEntrada is stamped with the current time and QuantidadeAtual is negated on the
        /// caller's own objects. Example: 2 lowers the balance by 2, stores a movement of -2, and
        /// leaves the object holding -2.
        /// </summary>
        public Retorno LancarRastreabilidadesSaidasPorKit(List<IRastreabilidade> rasts, long Item, ETipoMovimento eTipo)
        {
            Retorno ret = new Retorno();
            foreach (IRastreabilidade rast in rasts)
            {
                ret = UsarRastreabilidade(rast.Codigo, Math.Abs(rast.QuantidadeAtual));
                if (!ret.Status)
                    return ret;

                rast.DataEntrada = DateTime.Now;
                rast.QuantidadeAtual = rast.QuantidadeAtual * -1;
                ret = LancarMovimento(rast, Item, eTipo);
                if (!ret.Status)
                {
                    ret = GravarLogSenha(new LogSenha(DateTime.Now, "Movimento Rastreabilidade - Inconsistência do lançamento: " + rast.Identificador + " Qtde: " + rast.QuantidadeAtual.ToString() + " Item: " + Item.ToString() + " Tipo: " + ObterDescricaoTipoMovimento(eTipo), "Rastreabilidade Saida KIT"));
                    ret.Mensagem = "Movimento Rastreabilidade - Inconsistência do lançamento: " + rast.Identificador + " Qtde: " + rast.QuantidadeAtual.ToString() + " Item: " + Item.ToString();
                    return ret;
                }

                ret = GravarLogSenha(new LogSenha(DateTime.Now, "Ratreabilidade utilizada: " + rast.Identificador + " Qtde: " + rast.QuantidadeAtual.ToString() + " Item: " + Item.ToString() + " Tipo: " + ObterDescricaoTipoMovimento(eTipo), "Rastreabilidade Saída KIT"));
            }
            return ret;
        }

        /// <summary>
        /// Overrides the base hook with no work, since this mapper has nothing to set up.
        /// </summary>
        protected override void iniciar()
        {
        }
    }
}
