/*
 * Records stock adjustments by building SQL text and running it through commands from the base
 * mapper. AtualizaEstoqueProcessado walks the balance items whose difference is nonzero. For each
 * one it grows a multi-row INSERT into conserta_estoque, using
 * ConcateDadosParaAtualizarAcertoEstoque, and adds an update to a MontaUpdate. It runs both in
 * batches. AtualizarQuantidadeEstoque changes one stock column, chosen by ObterCampoEstoque, for
 * one product and then writes a log entry. InsereConsertaEstoqueKit writes one adjustment row
 * whose product data is copied from the produto table. Text values are passed through Escape
 * before they are placed inside quoted literals.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Estoque;
using GalraRex.FachadaPersistencia.Uteis;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Estoque;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.DominioProblema;
using JalteTia.Persistencia;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GalraRex.FachadaPersistencia.Mapeadores.Estoque
{
    public class MapeadorEstoque:MapeadorAbstrato,IMapeadorEstoque
    {
        /// <summary>
        /// Empty: this mapper needs no setup of its own.
        /// </summary>
        protected override void iniciar()
        {
            
        }

        /// <summary>
        /// Returns true when every batch's audit insert and stock update both report affected rows.
        /// Returns false at the first batch where either reports zero rows, or on any exception.
        /// Batches that already ran are not undone by this method.
        /// </summary>
        public bool AtualizaEstoqueProcessado(IBalancoEstoque balanco)
        {
            try
            {
                ProxyControlador.AtualzeMensagem("Atualizando itens no estoque");
                // Items with a zero difference are skipped, so a balance with no differences runs
                // no SQL and returns true.
                var listObjetos = (from IItemBalanco p in balanco.ItensBalanco where p.Diferencaestoque != 0 select p).ToList();
                long pontoControle = 0;
                string queryConsertaEstoque = "";
                int contador = 0;
                ProxyControlador.AtribuaValorMaximo(listObjetos.Count);
                var montaUpdate = new MontaUpdate();
                foreach (IItemBalanco itemBalanco in listObjetos)
                {
                    // pontoControle counts the items in the current batch and is reset at each
                    // flush. contador counts the whole run and is used for progress and for
                    // spotting the last item.
                    pontoControle++;
                    contador++;
                    montaUpdate.AdicioneItem("estoque", "codigo_do_produto", itemBalanco.Diferencaestoque.ToString(), "quantidade = quantidade + ", itemBalanco.Produto.Codigo,ETipoDado.Moeda,
                        ETipoDado.String);

                    queryConsertaEstoque = ConcateDadosParaAtualizarAcertoEstoque(itemBalanco, queryConsertaEstoque);
                    // Progress is pushed every 100 items (100, 200, …), not on every item.
                    if (contador % 100 == 0)
                        ProxyControlador.AtualizeContagemAtual(contador);

                    // A batch flushes once it holds more than 2000 items, or at the last item.
                    // With 4500 items, flushes happen at items 2001, 4002 and 4500.
                    if (pontoControle > 2000 || contador >= listObjetos.Count)
                    {
                        // The audit insert runs first. The stock update for the batch runs only if
                        // that insert affected rows, so a failed insert leaves the stock untouched
                        // for that batch.
                        IComando comando = ObtenhaComando(queryConsertaEstoque);
                        if (comando.Execute(true) > 0)
                        {
                            comando = ObtenhaComando(montaUpdate.MontaQuery());
                            if (comando.Execute() <= 0)
                                return false;
                        }
                        else
                            return false;
                        // The empty string makes the next ConcateDadosParaAtualizarAcertoEstoque
                        // call start a fresh INSERT header.
                        pontoControle = 0;
                        queryConsertaEstoque = "";
                        montaUpdate.Limpar();
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Appends one VALUES tuple for the item to a growing INSERT. An empty query starts the
        /// statement with the column list; any other query gets a comma and the new tuple. Two
        /// calls give "INSERT … VALUES (…),(…)". The tuple holds the current stock as the previous
        /// quantity, the selected count as the current quantity, the difference, a fixed reason
        /// text, the session user's credential code, a cost of 0, and the current date and time.
        /// </summary>
        public string ConcateDadosParaAtualizarAcertoEstoque(IItemBalanco itemBalanco, string query)
        {
            StringBuilder strCompoeString = new StringBuilder();
            if (query == "")
            {
                strCompoeString.Append("INSERT INTO conserta_estoque (codigo,descricao,marca,");
                strCompoeString.Append("quantidade_anterior,quantidade_atual,quantidade,");
                strCompoeString.Append("motivo,motivo_relatorio,");
                strCompoeString.Append("data_emissao,horario,responsavel,custo,data)");
                strCompoeString.Append(" VALUES ");
            }
            else
                strCompoeString.Append(query + ",");

            // The product name goes through RemoverCaracteresEspeciais, while the code and brand
            // go through Escape.
            strCompoeString.Append("('" + Escape(itemBalanco.Produto.Codigo) + "','" + JalteTia.Utilitarios.UtilitarioTexto.RemoverCaracteresEspeciais(itemBalanco.Produto.Nome) + "','");
             strCompoeString.Append(Escape(itemBalanco.Produto.Marca) + "',");
             strCompoeString.Append(UtilitarioConstrucaoConsulta.Formatar(itemBalanco.Produto.Estoque.Quantidade) + ",");
             strCompoeString.Append(UtilitarioConstrucaoConsulta.Formatar(itemBalanco.QtdeContagemselecionada) + ",");
             strCompoeString.Append(UtilitarioConstrucaoConsulta.Formatar(itemBalanco.Diferencaestoque) + ",");
             strCompoeString.Append("'ACERTO POR BALANÇO','ACERTO POR BALANÇO',");
             strCompoeString.Append(UtilitarioConstrucaoConsulta.FormatarComoData(DateTime.Now) + ",");
             // The responsible column is the Codigo of the "Credencial" item in the current
             // session, so a session holding that item is required.
             strCompoeString.Append(UtilitarioConstrucaoConsulta.FormatarComoHora(DateTime.Now) + "," + JalteTia.Seguranca.Contexto.ContextoPrincipal.Principal.Sessao.ObtenhaItem<JalteTia.Seguranca.Interfaces.ICredencial>("Credencial").Codigo + ",");
             strCompoeString.Append("0,");
             strCompoeString.Append(UtilitarioConstrucaoConsulta.FormatarComoDataHora(DateTime.Now) + ")");
            return strCompoeString.ToString();
        }

        /// <summary>
        /// Builds "UPDATE estoque SET col = col &lt;expressao&gt; qty". For example, Quantidade,
        /// 2.5 and "-" give "quantidade = quantidade - 2.5". The comma is replaced with a dot so
        /// cultures that write 2,5 still produce a valid number. Status is true only when a row is
        /// updated; the log result then replaces the returned object.
        /// </summary>
        public Retorno AtualizarQuantidadeEstoque(ECampoEstoque eCampo, decimal quantidade, string expressao, string codigoProduto, bool baixaNegativo = true, string Tela = "Tela não informada", string numeroMovimento = "Seq. não informada")
        {
            StringBuilder stUpdate = new StringBuilder();
            StringBuilder stWhere = new StringBuilder();
            string strCampoEstoque = ObterCampoEstoque(eCampo);
            Retorno retorno = new Retorno();

            // When baixaNegativo is false, the update applies only if the column is already at
            // least the given quantity. Otherwise no row matches and Status stays false.
            if (!baixaNegativo)
                stWhere.Append(" codigo_do_produto = '" + Escape(codigoProduto) + "' and " + strCampoEstoque + " >= " + quantidade.ToString().Replace(",", "."));
            else
                stWhere.Append(" codigo_do_produto = '" + Escape(codigoProduto) + "'");

            stUpdate.Append("UPDATE estoque SET ");
            stUpdate.Append(strCampoEstoque + " = " + strCampoEstoque + " " + expressao + " ");
            stUpdate.Append(quantidade.ToString().Replace(",", "."));
            stUpdate.Append(" WHERE " + stWhere);

            int result = ObtenhaComando(stUpdate.ToString()).Execute();

            retorno.Status = result > 0;

            // The log message uses quantity.ToString() without the dot replacement, so it follows
            // the current culture.
            if (retorno.Status)
                retorno = GravarLogSenha(new LogSenha(DateTime.Now,
                    "Alteração de estoque Seq.: " + numeroMovimento + " Produto: " + codigoProduto + " Qtde.: " + expressao + quantidade.ToString(),
                    Tela)
                    );
            return retorno;
        }

        /// <summary>
        /// Maps the enum to a column name; any value not listed falls back to "quantidade".
        /// </summary>
        private string ObterCampoEstoque(ECampoEstoque eCampo)
        {
            switch (eCampo)
            {
                case ECampoEstoque.Quantidade:
                    return "quantidade";
                case ECampoEstoque.Producao:
                    return "producao";
                case ECampoEstoque.QuantidadeEmTransito:
                    return "qtde_transito";
                case ECampoEstoque.QuantidadeExcessoFalta:
                    return "qtde_excesso_falta";
                case ECampoEstoque.QuantidadeReservada:
                    return "qtde_reservada";
                default:
                    return "quantidade";
            }
        }

        /// <summary>
        /// Uses INSERT … SELECT from produto, so the description, brand and cost come from the
        /// product row. An unknown product code inserts zero rows and returns Status false. With
        /// "-", stock 10 and 3 to post, the row records previous 10, current 7 and quantity -3. Any
        /// other Operacao value adds instead.
        /// </summary>
        public Retorno InsereConsertaEstoqueKit(string CodigoProduto, decimal QuantidadeLancar, decimal QuantidadeEstoque, string Operacao, string Motivo)
        {
            StringBuilder insert = new StringBuilder();
            Retorno retorno = new Retorno();
            decimal novoEstoque = (Operacao == "-" ? QuantidadeEstoque - QuantidadeLancar : QuantidadeEstoque + QuantidadeLancar);
            insert.Append("INSERT INTO conserta_estoque(");
            insert.Append(" codigo, descricao, marca, quantidade_anterior, quantidade_atual, quantidade, ");
            insert.Append(" motivo, motivo_relatorio, data_emissao, horario, responsavel, custo, data) ");


            insert.Append("(SELECT p.codigo, p.descricao, p.marca, ");
            insert.Append(UtilitarioConstrucaoConsulta.Formatar(QuantidadeEstoque) + ",");
            insert.Append(UtilitarioConstrucaoConsulta.Formatar(novoEstoque) + ",");
			insert.Append(UtilitarioConstrucaoConsulta.Formatar((Operacao == "-" ? QuantidadeLancar*(-1) : QuantidadeLancar)) + ",");
            insert.Append("'" + Escape(Motivo) + "','" + Escape(Motivo) + "',");
            insert.Append(UtilitarioConstrucaoConsulta.FormatarComoData(DateTime.Now) + ",");
            insert.Append(UtilitarioConstrucaoConsulta.FormatarComoHora(DateTime.Now) + "," + JalteTia.Seguranca.Contexto.ContextoPrincipal.Principal.Sessao.ObtenhaItem<JalteTia.Seguranca.Interfaces.ICredencial>("Credencial").Codigo + ",");
            insert.Append(" p.custo,");
            insert.Append(UtilitarioConstrucaoConsulta.FormatarComoDataHora(DateTime.Now));
            insert.Append(" from produto p where p.codigo = '" + Escape(CodigoProduto) + "')");
            try
            {
                int result = ObtenhaComando(insert.ToString()).Execute();
                if (result <= 0)
                    retorno.Mensagem = "Não foi possível inserir o kit! Motivo: " + retorno.Mensagem;
                else
                    retorno.Status = true;
                return retorno;
            }
            catch (Exception ex)
            {
                retorno.Mensagem = ex.Message;
                retorno.Status = false;
                return retorno;
            }
           
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a SQL string literal, as in D'agua →
        /// D''agua. Null gives null.
        /// </summary>
        private static string Escape(string valor)
        {
            return valor?.Replace("'", "''");
        }
   }
}
