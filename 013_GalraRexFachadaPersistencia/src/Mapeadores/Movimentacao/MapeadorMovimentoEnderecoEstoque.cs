/*
 * Keeps per-address stock records in the database: it writes movement rows, keeps one balance row
 * per company, address and product, and reads balances back. Each SQL statement is built as text,
 * with strings passed through the quote-doubling helper and numbers printed with a dot as decimal
 * mark. A one- or two-letter movement code is turned into an ETipoMovimento, which picks both the
 * link column of the movement row and how the balance changes. InserirAcertoEndereco ties the
 * writes together: it records an adjustment, hands its new key to InserirMovimentoEnderecoEstoque
 * as CodigoItem, then calls AtualizaSaldoEnderecoEstoque. Every company key written or filtered on
 * comes from the "EmpresaLogada" session item.
 */
using System;
using System.Text;
using System.Collections.Generic;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Seguranca.Contexto;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.DominioProblema.Enumeradores;
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.DominioProblema.Movimentacao;

namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao
{
    /// <summary>
    /// Mapper for the movement, movement quantity, balance and adjustment tables; every command is
    /// built through the inherited ObtenhaComando and run with Execute or ObtenhaCursor.
    /// </summary>
    public class MapeadorMovimentoEnderecoEstoque : MapeadorAbstrato
    {
        /// <summary>
        /// Left empty: the class keeps no fields to prepare.
        /// </summary>
        protected override void iniciar() { }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null stays null, which the callers' string concatenation turns into
        /// nothing between the quotes.
        /// </summary>
        private static string ObtenhaTextoSeguro(string valor)
        {
            if (valor == null)
                return null;

            return valor.Replace("'", "''");
        }

        /// <summary>
        /// Maps the stored movement code to the enum. Matching is exact and case-sensitive, and any
        /// unlisted code, null included, falls to ReservaVenda, the same result as "OR".
        /// </summary>
        private ETipoMovimento ObterTipoMovimentoEnum(string tipoMovimento)
        {
            switch (tipoMovimento)
            {
                case "T":
                    return ETipoMovimento.TransferenciaEntreEnderecos;
                case "S":
                    return ETipoMovimento.SaidaVenda;
                case "E":
                    return ETipoMovimento.EstornoVenda;
                case "DV":
                    return ETipoMovimento.DevolucaoVenda;
                case "DC":
                    return ETipoMovimento.Remessa;
                case "C":
                    return ETipoMovimento.CancelamentoVenda;
                case "VC":
                    return ETipoMovimento.CancelamentoVendaNFe;
                case "OR":
                    return ETipoMovimento.ReservaVenda;
                case "PA":
                    return ETipoMovimento.CancelamentoReservaVenda;
                case "SE":
                    return ETipoMovimento.SaidaEspecial;
                case "CE":
                    return ETipoMovimento.CancelamentoEntradaEspecial;
                case "EC":
                    return ETipoMovimento.EstornoSaidaEspecial;
                case "RV":
                    return ETipoMovimento.RetornoVendaExterna;
                case "EA":
                    return ETipoMovimento.EntradaApontamento;
                case "SM":
                    return ETipoMovimento.SaidaApontamento;
                case "SI":
                    return ETipoMovimento.TransferenciaInternaApontamento;
                case "ER":
                    return ETipoMovimento.RemessaEntrada;
                case "SR":
                    return ETipoMovimento.RemessaSaida;
                case "CI":
                    return ETipoMovimento.CancelamentoTransferenciaInternaApontamento;
                case "B":
                    return ETipoMovimento.SaidaEstoqueBonificacao;
                case "KT":
                    return ETipoMovimento.RetornoVendaExternaBonificacao;
                default:
                    return ETipoMovimento.ReservaVenda;
            }            
        }

        /// <summary>
        /// Returns the extra column, with its leading comma, that will hold CodigoItem in the
        /// movement insert. Several types share a column, e.g. "S" and "DC" both write
        /// fk_item_saida, and "T", "B" and "KT" all write fk_acerto_endereco_estoque.
        /// </summary>
        private string ObterCampoVinculoMovimento(ETipoMovimento eTipoMovimento)
        {
            switch (eTipoMovimento)
            {
                case ETipoMovimento.SaidaVenda:
                case ETipoMovimento.Remessa:
                    return ",fk_item_saida";
                case ETipoMovimento.EstornoVenda:
                    return ",fk_item_entrada";
                case ETipoMovimento.CancelamentoEntradaEspecial:
                case ETipoMovimento.EstornoSaidaEspecial:
                    return ",fk_entrada_tmp";
                case ETipoMovimento.DevolucaoVenda:
                    return ",fk_item_devolvida";
                case ETipoMovimento.CancelamentoVenda:
                case ETipoMovimento.CancelamentoVendaNFe:
                case ETipoMovimento.RetornoVendaExterna:
                    return ",fk_item_cancelada";
                case ETipoMovimento.ReservaVenda:
                case ETipoMovimento.CancelamentoReservaVenda:
                case ETipoMovimento.SaidaEspecial:
                    return ",fk_item_orcamento";
                case ETipoMovimento.TransferenciaEntreEnderecos:
                case ETipoMovimento.SaidaEstoqueBonificacao:
                case ETipoMovimento.RetornoVendaExternaBonificacao:
                    return ", fk_acerto_endereco_estoque";
                case ETipoMovimento.EntradaApontamento:
                case ETipoMovimento.SaidaApontamento:
                case ETipoMovimento.TransferenciaInternaApontamento:
                case ETipoMovimento.RemessaEntrada:
                case ETipoMovimento.RemessaSaida:
                case ETipoMovimento.CancelamentoTransferenciaInternaApontamento:
                    return ",fk_apontamento_produto";
                default:
                    return "";
            }            
        }

        /// <summary>
        /// Writes one movement row and then its quantity row, which points back to the movement by
        /// the key the database generated.
        /// </summary>
        public Retorno InserirMovimentoEnderecoEstoque(IEnderecoEstoqueMovimentacao endMov)
        {
            StringBuilder cabecalhoPrincipal = new StringBuilder();
            StringBuilder corpoPrincipal = new StringBuilder();
            // Column list and value list must stay in the same order: the link column from
            // ObterCampoVinculoMovimento sits between fk_endereco_estoque and tipo_movimentacao,
            // matching CodigoItem appended between the address and the code below.
            cabecalhoPrincipal.Append("fk_empresa, fk_produto, fk_endereco_estoque" + ObterCampoVinculoMovimento(ObterTipoMovimentoEnum(endMov.TipoMovimento)) + ", tipo_movimentacao ");
            corpoPrincipal.Append(ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo.ToString() + ", ");
            corpoPrincipal.Append("'" + ObtenhaTextoSeguro(endMov.Produto) + "', ");
            corpoPrincipal.Append(endMov.EnderecoEstoque.ToString() + ", ");
            corpoPrincipal.Append(endMov.CodigoItem.ToString() + ",");
            // The code is stored as given in tipo_movimentacao, not as the enum value.
            corpoPrincipal.Append("'" + ObtenhaTextoSeguro(endMov.TipoMovimento) + "'");

            try
            {
                //insere o movimento do endereco estoque principal
                int retorno = ObtenhaComando("INSERT INTO tb_movimento_endereco_estoque (" + cabecalhoPrincipal.ToString() + ") VALUES ( " + corpoPrincipal.ToString() + ")").Execute();

                // Execute gives the affected row count; zero means nothing was inserted and the
                // failure message is returned instead.
                if (retorno > 0)
                {
                    long ultimoIdInserido = 0;
                    // PostgreSQL currval reads the value this session last drew from the table's
                    // serial sequence, so right after the insert it yields that row's new key; if
                    // no row comes back the key stays 0.
                    ICursor cursor = ObtenhaComando("SELECT currval(pg_get_serial_sequence('tb_movimento_endereco_estoque', 'pk_movimento_endereco_estoque')) AS ultimo").ObtenhaCursor();

                    if (cursor.ExisteProximo())
                    {
                        cursor.Proximo();
                        ultimoIdInserido = cursor.ObtenhaLongo("ultimo");
                    }

                    // The builders are reused for the quantity row.
                    cabecalhoPrincipal.Clear();
                    cabecalhoPrincipal.Append("fk_movimento_endereco_estoque, quantidade");

                    corpoPrincipal.Clear();
                    corpoPrincipal.Append(ultimoIdInserido.ToString() + ", ");
                    // The number is printed with the current culture, so a decimal comma is turned
                    // into a dot for SQL, e.g. 12,5 becomes 12.5.
                    corpoPrincipal.Append(endMov.Quantidade.ToString().Replace(",", "."));

                    int sucesso = ObtenhaComando("INSERT INTO tb_movimento_endereco_estoque_quantidade (" + cabecalhoPrincipal.ToString() + ") VALUES (" + corpoPrincipal.ToString() + ")").Execute();

                    // Success now rests only on the quantity insert.
                    return new Retorno(sucesso > 0);
                }
                return new Retorno(false, "Não foi possível criar o movimento!");
            }
            catch (Exception ex)
            {
                // Database errors become a failed Retorno carrying the exception text instead of
                // being thrown.
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Changes the balance row for the movement's address and product, or creates it when none
        /// exists.
        /// </summary>
        public Retorno AtualizaSaldoEnderecoEstoque(IEnderecoEstoqueMovimentacao endMov)
        {
            // The check also filters by the logged company; if its query throws it reports false
            // and the insert branch runs.
            if (ProdutoPossuiSaldoNoEnderecoEstoque(endMov))
            {
                StringBuilder lstCampos = new StringBuilder();
                StringBuilder lstWhere = new StringBuilder();

                ETipoMovimento eTipoMovimento = this.ObterTipoMovimentoEnum(endMov.TipoMovimento);

                // Transfers and bonus outputs overwrite the balance with Quantidade; other types
                // add or subtract it, e.g. code "S" with 3.5 yields quantidade = quantidade -3.5,
                // while "E" yields quantidade = quantidade +3.5.
                if (eTipoMovimento == ETipoMovimento.TransferenciaEntreEnderecos || eTipoMovimento == ETipoMovimento.SaidaEstoqueBonificacao)
                    lstCampos.Append("quantidade =  " + endMov.Quantidade.ToString().Replace(",", "."));
                else
                    lstCampos.Append("quantidade = quantidade " + this.ObtenhaExpressaoPorTipoMovimento(eTipoMovimento, true) + endMov.Quantidade.ToString().Replace(",", "."));

                // The update matches on address and product.
                lstWhere.Append("fk_endereco_estoque = " + endMov.EnderecoEstoque.ToString());
                lstWhere.Append(" AND fk_produto = '" + ObtenhaTextoSeguro(endMov.Produto) + "'");

                try
                {
                    int retorno = ObtenhaComando("UPDATE  tb_endereco_estoque_saldo  SET " + lstCampos.ToString() + " WHERE  " + lstWhere.ToString() + "").Execute();

                    return new Retorno(retorno > 0);
                }
                catch (Exception) { }

                // Reached only when the update throws; the exception is discarded and no message
                // is returned.
                return new Retorno(false);
            }
            else
            {
                // With no balance row yet, Quantidade is inserted as given, with no sign taken
                // from the movement type.
                StringBuilder cabecalhoPrincipal = new StringBuilder();
                StringBuilder corpoPrincipal = new StringBuilder();
                cabecalhoPrincipal.Append("fk_empresa, fk_endereco_estoque, fk_produto, quantidade ");
                corpoPrincipal.Append(ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo.ToString() + ", ");
                corpoPrincipal.Append(endMov.EnderecoEstoque.ToString() + ", ");
                corpoPrincipal.Append("'" + ObtenhaTextoSeguro(endMov.Produto) + "', ");
                corpoPrincipal.Append(endMov.Quantidade.ToString().Replace(",", "."));

                try
                {
                    int retorno = ObtenhaComando("INSERT INTO tb_endereco_estoque_saldo (" + cabecalhoPrincipal.ToString() + ") VALUES ( " + corpoPrincipal.ToString() + ")").Execute();

                    return new Retorno(retorno > 0);
                }
                catch (Exception ex)
                {
                    return new Retorno(false, ex.Message);
                }
            }
        }

        /// <summary>
        /// Existence test for the balance row of the logged company, address and product; only
        /// whether a first row exists matters, so several matching rows still give true, and any
        /// query error gives false.
        /// </summary>
        public bool ProdutoPossuiSaldoNoEnderecoEstoque(IEnderecoEstoqueMovimentacao endMov)
        {
            StringBuilder lstQuery = new StringBuilder();
            lstQuery.Append(" SELECT pk_endereco_estoque_saldo "); 
            lstQuery.Append(" FROM tb_endereco_estoque_saldo  ");
            lstQuery.Append(" WHERE fk_empresa = " + ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo.ToString());//empresa
            lstQuery.Append(" AND fk_endereco_estoque = " + endMov.EnderecoEstoque.ToString());
            lstQuery.Append(" AND fk_produto = '" + ObtenhaTextoSeguro(endMov.Produto) + "'");

            try
            {
                ICursor cursor = ObtenhaComando(lstQuery.ToString()).ObtenhaCursor();

                if (cursor.ExisteProximo())
                    return true;

                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// Lists every balance row of the product for the logged company, ordered by address; the
        /// inner join leaves out balance rows whose address has no row in tb_endereco_estoque.
        /// </summary>
        public List<IEnderecoEstoqueMovimentacao> ObterSaldoEnderecosProduto(string CodigoProduto)
        {
            List<IEnderecoEstoqueMovimentacao> lst = new List<IEnderecoEstoqueMovimentacao>();

            StringBuilder lstQuery = new StringBuilder();
            lstQuery.Append(" SELECT ees.pk_endereco_estoque_saldo, ees.fk_empresa as empresa, ees.fk_endereco_estoque as endereco, ees.fk_produto as codigo_produto, ees.quantidade ");
            lstQuery.Append(" FROM tb_endereco_estoque_saldo ees ");
            lstQuery.Append(" INNER JOIN tb_endereco_estoque ee ON ee.pk_endereco_estoque = ees.fk_endereco_estoque ");
            lstQuery.Append(" WHERE ees.fk_empresa = " + ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo.ToString());//empresa
            lstQuery.Append(" AND ees.fk_produto = '" + ObtenhaTextoSeguro(CodigoProduto) + "' ");
            lstQuery.Append(" ORDER BY ees.fk_endereco_estoque ASC ");

            try
            {
                ICursor cursor = ObtenhaComando(lstQuery.ToString()).ObtenhaCursor();

                while (cursor.Proximo())
                {
                    // Only address, company and quantity are filled; the product code and balance
                    // key read by the query are not copied.
                    IEnderecoEstoqueMovimentacao objMovimento = new EnderecoEstoqueMovimentacao();
                    objMovimento.EnderecoEstoque = cursor.ObtenhaLongo("endereco");
                    objMovimento.Empresa = cursor.ObtenhaLongo("empresa");
                    objMovimento.Quantidade = cursor.ObtenhaDouble("quantidade");

                    lst.Add(objMovimento);
                }
            }
            catch { return lst; }

            // On a query error the rows read so far are returned, so an empty list can mean either
            // no balance or a failure.
            return lst;
        }

        /// <summary>
        /// Reads one address of the product with its balance; the left join plus coalesce gives
        /// quantity 0 when the address has no balance row.
        /// </summary>
        public IEnderecoEstoqueMovimentacao ObterSaldoEnderecoPorProduto(string CodigoProduto, long EnderecoEstoque)
        {
            IEnderecoEstoqueMovimentacao objMovimento = new EnderecoEstoqueMovimentacao();

            StringBuilder lstQuery = new StringBuilder();
            lstQuery.Append(" SELECT  ee.pk_endereco_estoque as endereco_estoque, ee.descricao as descricao_endereco, coalesce(ees.quantidade, 0) as quantidade ");
            lstQuery.Append(" FROM tb_endereco_estoque  ee ");
            lstQuery.Append(" LEFT JOIN tb_endereco_estoque_saldo ees ON ee.pk_endereco_estoque = ees.fk_endereco_estoque ");
            lstQuery.Append(" WHERE ee.fk_empresa = " + ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo.ToString());//empresa
            // The product filter is on the address table, so an address registered for another
            // product returns no row.
            lstQuery.Append(" AND ee.fk_produto = '" + ObtenhaTextoSeguro(CodigoProduto) + "' ");
            lstQuery.Append(" AND ee.pk_endereco_estoque = " + EnderecoEstoque.ToString() + " ");
            lstQuery.Append(" ORDER BY ees.fk_endereco_estoque ASC ");

            try
            {
                ICursor cursor = ObtenhaComando(lstQuery.ToString()).ObtenhaCursor();

                // Only the first row is used; with no row or an error the caller gets the unfilled
                // object created at the top.
                if (cursor.ExisteProximo())
                {
                    cursor.Proximo();
                    objMovimento.EnderecoEstoque = cursor.ObtenhaLongo("endereco_estoque");
                    objMovimento.DescricaoEndereco = cursor.ObtenhaString("descricao_endereco");
                    objMovimento.Quantidade = cursor.ObtenhaDouble("quantidade");

                    return objMovimento;
                }
            }
            catch { return objMovimento; }

            return objMovimento;
        }

        /// <summary>
        /// Gives the sign applied to the balance. With bolInclusao true, sale returns and
        /// cancellations add, sales, remessa, reservation cancellations and EstornoSaidaEmbalagem
        /// subtract, and every other type adds; false inverts these groups and sends every other
        /// type, ReservaVenda included, to subtraction. Within this class it is only called with
        /// true.
        /// </summary>
        private string ObtenhaExpressaoPorTipoMovimento(ETipoMovimento tipoMovimento, bool bolInclusao)
        {
            if (bolInclusao)
            {
                switch (tipoMovimento)
                {
                    case ETipoMovimento.EstornoVenda:
                    case ETipoMovimento.DevolucaoVenda:
                    case ETipoMovimento.CancelamentoVenda:
                    case ETipoMovimento.CancelamentoEntradaEspecial:
                        return "+";
                    case ETipoMovimento.SaidaVenda:
                    case ETipoMovimento.Remessa:
                    case ETipoMovimento.CancelamentoReservaVenda:
                    case ETipoMovimento.EstornoSaidaEmbalagem:
                        return "-";
                    default:
                        return "+";
                }
            }
            else
            {
                switch (tipoMovimento)
                {
                    case ETipoMovimento.EstornoVenda:
                    case ETipoMovimento.DevolucaoVenda:
                    case ETipoMovimento.CancelamentoVenda:
                    case ETipoMovimento.CancelamentoEntradaEspecial:
                        return "-";
                    case ETipoMovimento.SaidaVenda:
                    case ETipoMovimento.Remessa:
                    case ETipoMovimento.CancelamentoReservaVenda:
                    case ETipoMovimento.EstornoSaidaEmbalagem:
                        return "+";
                    case ETipoMovimento.ReservaVenda:
                    default:
                        return "-";
                }
            }
        }

        /// <summary>
        /// Records a manual adjustment, then drives the movement and balance writes for it.
        /// </summary>
        public Retorno InserirAcertoEndereco(IEnderecoEstoqueMovimentacao endMov)
        {
            StringBuilder cabecalhoPrincipal = new StringBuilder();
            StringBuilder corpoPrincipal = new StringBuilder();
            cabecalhoPrincipal.Append("data_hora, fk_empresa, fk_produto, fk_endereco_estoque, quantidade ");
            // The timestamp is the application's local clock, formatted as text, not the database
            // time.
            corpoPrincipal.Append("'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',");
            corpoPrincipal.Append(ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo.ToString() + ", ");
            corpoPrincipal.Append("'" + ObtenhaTextoSeguro(endMov.Produto) + "', ");
            corpoPrincipal.Append(endMov.EnderecoEstoque.ToString() + ", ");
            // The adjustment stores QuantidadeAlterada, while the movement and balance calls below
            // use Quantidade.
            corpoPrincipal.Append(endMov.QuantidadeAlterada.ToString().Replace(",", "."));

            try
            {
                //insere o movimento do endereco estoque principal
                int retorno = ObtenhaComando("INSERT INTO tb_acerto_endereco_estoque (" + cabecalhoPrincipal.ToString() + ") VALUES ( " + corpoPrincipal.ToString() + ")").Execute();

                if (retorno > 0)
                {
                    long ultimoIdInserido = 0;
                    // Same currval read as in the movement insert, here for the adjustment table's
                    // key.
                    ICursor cursor = ObtenhaComando("SELECT currval(pg_get_serial_sequence('tb_acerto_endereco_estoque', 'pk_acerto_endereco_estoque')) AS ultimo").ObtenhaCursor();

                    if (cursor.ExisteProximo())
                    {
                        cursor.Proximo();
                        ultimoIdInserido = cursor.ObtenhaLongo("ultimo");
                    }

                    // The caller's object is changed: CodigoItem now holds the new adjustment key,
                    // which the movement insert writes into the link column the type selects,
                    // fk_acerto_endereco_estoque for "T", "B" or "KT".
                    endMov.CodigoItem = ultimoIdInserido;
                    Retorno movimento = InserirMovimentoEnderecoEstoque(endMov);
                    // The balance update runs whether or not the movement insert succeeded.
                    Retorno saldo = AtualizaSaldoEnderecoEstoque(endMov);
                    // When either step fails, the movement's Retorno is checked first and returned
                    // if it failed, so when both fail the balance result is not reported.
                    if (!movimento.Status || !saldo.Status)
                        return movimento.Status ? saldo : movimento;
                }

                // True after the adjustment and both inner steps succeed; false when the
                // adjustment insert changed no rows.
                return new Retorno(retorno > 0);
            }
            catch (Exception ex)
            {
                // The inner calls catch their own errors, so this mostly reports failures of the
                // adjustment insert and its key read.
                return new Retorno(false, ex.Message);
            }
        }
    }
}
