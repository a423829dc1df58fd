/*
 * Stores and reads the per-size quantities of order items in tamanhos_itens_de_pedido, and looks
 * up default quantities per product and size. Saving an item replaces its rows: they are deleted
 * first, then one row is inserted for each quantity. Reads create quantity objects through
 * CriadorConceitosPedido and turn each stored size code back into a size object through the size
 * mapper, one lookup per row. Each write is followed by an entry from the log mapper. Statements
 * are built as SQL text with the values formatted in, and each one runs as soon as it is built.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Logisitica;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using JalteTia.Persistencia;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Utilitarios;

namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao.Representacao
{
    /// <summary>
    /// Statements and cursors come from ObtenhaComando in MapeadorAbstrato. No field holds data
    /// between calls, so the methods can be called in any order.
    /// </summary>
    public class MapeadorQuantidadeItemPedido : MapeadorAbstrato, IMapeadorQuantidadeItemPedido
    {
        protected override void iniciar()
        {
           
        }

        public bool SalvarQuantidades(IItemPedido item)
        {
            // Deleting first makes the save a full replacement, so sizes dropped from
            // item.Quantidades also disappear. If item.Quantidades is empty, the item ends with no
            // rows and the method returns true.
            ExcluirQuantidades(item);
            foreach (IQuantidadeItemPedido qtde in item.Quantidades)
            {
                // SalvarQuantidade reads the item code from qtde.Item, so the back reference must
                // be set before each insert.
                qtde.Item = item;
                // Stops at the first failed insert. The delete and any earlier inserts have
                // already run, so the item may be left with only some of its sizes.
                if (!SalvarQuantidade(qtde))
                    return false;
            }
            return true;
        }

        private bool SalvarQuantidade(IQuantidadeItemPedido qtde)
        {
            StringBuilder consultaBase = new StringBuilder();
            consultaBase.Append(" INSERT INTO tamanhos_itens_de_pedido ( ");
            consultaBase.Append(" codigo_item_de_pedido, ");
            consultaBase.Append(" codigo_tamanho, ");
            consultaBase.Append(" quantidade) ");
            consultaBase.Append(" VALUES ( ");
            consultaBase.Append(string.Format("{0}, ", qtde.Item.Codigo));
            consultaBase.Append(string.Format("{0}, ", qtde.Tamanho.Codigo));
            // Only the quantity goes through UtilitarioConstrucaoConsulta.Formatar. The two codes
            // are written with string.Format.
            consultaBase.Append(string.Format("{0}); ", UtilitarioConstrucaoConsulta.Formatar(qtde.Quantidade)));
            int res = ObtenhaComando(consultaBase.ToString()).Execute();

            IMapeadorLogSenha logSenha = CriadorMapeadorLog.CrieMapeadorLogSenha();

             logSenha.GravarLog("Inserindo quantidade item pedido " + qtde, GetType().Name);
            // Success means Execute returned a count above zero. The log entry is written either
            // way.
            return res > 0;
        }

        public void ExcluirQuantidades(IItemPedido item)
        {
            StringBuilder consultaBase = new StringBuilder();
            consultaBase.Append(" DELETE FROM tamanhos_itens_de_pedido ");
            // Removes every size row of this single item. SalvarQuantidades relies on this.
            consultaBase.Append(string.Format(" WHERE codigo_item_de_pedido = {0} ", item.Codigo));
            ObtenhaComando(consultaBase.ToString()).Execute();

            IMapeadorLogSenha logSenha = CriadorMapeadorLog.CrieMapeadorLogSenha();

            logSenha.GravarLog("Exlcuindo quantidades item pedido " + item, GetType().Name);
        }

        /// <summary>
        /// Clears the size rows of all items of one order. The subquery matches items through
        /// itens_de_pedido.id_pedido, so no item objects are needed.
        /// </summary>
        public void ExcluirQuantidades(long idPedido)
        {
            StringBuilder consultaBase = new StringBuilder();
            consultaBase.Append(" DELETE FROM tamanhos_itens_de_pedido ");
            consultaBase.Append(" WHERE codigo_item_de_pedido ");
            consultaBase.Append(" IN (SELECT codigo ");
            consultaBase.Append(" FROM itens_de_pedido ");
            consultaBase.Append(string.Format(" WHERE id_pedido = {0}) ", idPedido));
            ObtenhaComando(consultaBase.ToString()).Execute();

          CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Exlcuindo todas quantidades item pedido do pedido " + idPedido, GetType().Name);
        }

        public IList<IQuantidadeItemPedido> ObterQuantidades(long codigoItem)
        {
            StringBuilder consultaBase = new StringBuilder();
            consultaBase.Append(ConsultaBase());
            consultaBase.Append(string.Format(" WHERE codigo_item_de_pedido = {0} ", codigoItem));
            consultaBase.Append(" ORDER BY movimento_grade.movg_tamanho ");
            // The argument 500 is passed to the cursor as given. The loop still reads every row
            // returned.
            ICursor dr = ObtenhaComando(consultaBase.ToString()).ObtenhaCursor(500);
            IList<IQuantidadeItemPedido> qtdes = new List<IQuantidadeItemPedido>();
            IQuantidadeItemPedido qtde = null;
            using (dr)
            {
                while (dr.Proximo())
                {
                    qtde = CriadorConceitosPedido.CrieQuantidadeItemPedido();
                    // The size comes from a separate lookup by code for each row, so N rows mean N
                    // extra size queries.
                    qtde.Tamanho = MapeadorTamanho().ObtenhaTamanho(dr.ObtenhaLongo("codigo_tamanho"));
                    qtde.Quantidade = dr.ObtenhaDecimal("quantidade");

                    qtdes.Add(qtde);
                }
            }

            return qtdes;
        }

        public IList<IQuantidadeItemPedido> ObterQuantidades(string codigos)
        {
            StringBuilder consultaBase = new StringBuilder();
            // Adds up the quantities of all listed items per size. For example, item 5 with size 3
            // = 2 and item 8 with size 3 = 4 give one row: size 3 = 6.
            consultaBase.Append(" SELECT  tamanhos_itens_de_pedido.codigo_tamanho,  SUM(tamanhos_itens_de_pedido.quantidade ) as quantidade  ");
            consultaBase.Append(" FROM 	tamanhos_itens_de_pedido   ");
            // The inner join keeps only size codes that exist in movimento_grade. Sizes missing
            // there are left out of the sums.
            consultaBase.Append(" INNER JOIN movimento_grade  ON tamanhos_itens_de_pedido.codigo_tamanho = movimento_grade.codigo   ");
            // The code list is parsed into integers before it goes into the IN clause.
            consultaBase.Append(string.Format(" WHERE codigo_item_de_pedido in ({0}) ", ListaCodigosNumericos(codigos)));
            consultaBase.Append(" GROUP BY   tamanhos_itens_de_pedido.codigo_tamanho ");
            consultaBase.Append(" ORDER BY tamanhos_itens_de_pedido.codigo_tamanho ");
            ICursor dr = ObtenhaComando(consultaBase.ToString()).ObtenhaCursor(500);
            IList<IQuantidadeItemPedido> qtdes = new List<IQuantidadeItemPedido>();
            using (dr)
            {
                while (dr.Proximo())
                {
                    IQuantidadeItemPedido qtde = CriadorConceitosPedido.CrieQuantidadeItemPedido();
                    qtde.Tamanho = MapeadorTamanho().ObtenhaTamanho(dr.ObtenhaLongo("codigo_tamanho"));
                    qtde.Quantidade = dr.ObtenhaDecimal("quantidade");

                    qtdes.Add(qtde);
                }
            }

            return qtdes;
        }

        public void ExcluirQuantidadesEliminadas(IPedido pedido)
        {
            // Removes the size rows of this order's items that are no longer in pedido.Itens.
            IList<long> codigos = ObtenhaListaCodigosItens(pedido);
            StringBuilder consultaBase = new StringBuilder();
            consultaBase.Append(" DELETE FROM tamanhos_itens_de_pedido ");
            consultaBase.Append(" WHERE codigo_item_de_pedido IN ( SELECT codigo ");
            consultaBase.Append("                                  FROM itens_de_pedido ");
            // Only items of this order are checked. The NOT IN keeps the rows of items still in
            // pedido.Itens. For example, in-memory items 5 and 8 against stored items 5, 8 and 9
            // delete only item 9's rows.
            consultaBase.Append(string.Format("                    WHERE id_pedido = {0} ", pedido.Identificador));
            // If pedido.Itens is empty, the NOT IN is left out and every size row of the order is
            // deleted.
            if (codigos.Count > 0)
                consultaBase.Append(string.Format("                AND codigo NOT IN ({0}) ", UtilitarioGeral.ObtenhaValoresSeparadosPorVirgula(codigos)));
            consultaBase.Append(" ); ");
            ObtenhaComando(consultaBase.ToString()).Execute();

            CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Exlcuindo quantidades eliminadas do pedido " + pedido, GetType().Name);
        }

        public void ExcluirQuantidadesEliminadas(IPedido pedido, IList<IItemPedido> itensExcluidos)
        {
            // The codes to delete are taken straight from the given items. The id_pedido filter
            // below limits the delete to items of this order.
            IList<long> codigos = itensExcluidos.Select(it => it.Codigo).ToList();
            StringBuilder consultaBase = new StringBuilder();
            consultaBase.Append(" DELETE FROM tamanhos_itens_de_pedido ");
            consultaBase.Append(" WHERE codigo_item_de_pedido IN ( SELECT codigo ");
            consultaBase.Append("                                  FROM itens_de_pedido ");
            consultaBase.Append(string.Format("                    WHERE codigo IN ({0}) ", UtilitarioGeral.ObtenhaValoresSeparadosPorVirgula(codigos)));
            consultaBase.Append(string.Format("                    AND id_pedido = {0} ); ", pedido.Identificador));
            ObtenhaComando(consultaBase.ToString()).Execute();

             CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Exlcuindo quantidades eliminadas do pedido " + pedido, GetType().Name);
        }

        public IList<IQuantidadeItemPedido> ObtenhaQuantidadesPadrao(IProdutoGrade produto, bool quantidadeAlta)
        {
            IList<IQuantidadeItemPedido> qtdes = new List<IQuantidadeItemPedido>();
            // The result follows the order of produto.Grade.Tamanhos and has one entry per size.
            // It runs one query per size.
            IList<ITamanho> tamanhos = produto.Grade.Tamanhos;

            foreach (ITamanho tamanho in tamanhos)
            {
                IQuantidadeItemPedido qtde = CriadorConceitosPedido.CrieQuantidadeItemPedido();
                qtde.Tamanho = tamanho;
                // Sizes with no configured quantity get 0 from ObtenhaQuantidadePadrao instead of
                // being left out.
                qtde.Quantidade = ObtenhaQuantidadePadrao(produto, tamanho, quantidadeAlta);

                qtdes.Add(qtde);
            }

            return qtdes;
        }

        public decimal ObtenhaQuantidadePadrao(IProdutoGrade produto, ITamanho tamanho, bool quantidadeAlta)
        {
            StringBuilder consultaBase = new StringBuilder();
            // The flag only chooses the source column. Both are read under the alias quantidade,
            // so the reader below works the same either way.
            consultaBase.Append(string.Format(" SELECT {0} as quantidade ", quantidadeAlta ? "quantidade_alta" : "quantidade"));//Aqui vai selecionar a quantidade ou a quantidade alta de acordo com a flag
            consultaBase.Append("               FROM cadastro_quantidade_tamanho CQT ");
            consultaBase.Append("               INNER JOIN movimento_grade MVG ");
            consultaBase.Append("               ON CQT.fk_movimentograde = MVG.codigo ");
            consultaBase.Append("               INNER JOIN cadastro_caracteristica CDC ");
            consultaBase.Append("               ON CDC.codigo = CQT.fk_cadcaracteristica ");
            // The product code goes through Formatar. The size code is written as it is.
            consultaBase.Append(string.Format(" WHERE CDC.codigo_produto = {0} ", UtilitarioConstrucaoConsulta.Formatar(produto.Codigo)));
            consultaBase.Append(string.Format(" AND MVG.codigo = {0} ", tamanho.Codigo));

            using (ICursor dr = ObtenhaComando(consultaBase.ToString()).ObtenhaCursor(500))
            {
                // Only the first row is read. If the product and size have several rows, any row
                // after the first is ignored.
                if (dr.Proximo())
                {
                    return dr.ObtenhaDecimal("quantidade");
                }
            }

            // No configured row for this product and size gives 0.
            return 0;
        }

        /// <summary>
        /// Collects the codes of the in-memory items, in list order, for the NOT IN filter of
        /// ExcluirQuantidadesEliminadas.
        /// </summary>
        private IList<long> ObtenhaListaCodigosItens(IPedido pedido)
        {
            IList<long> codigos = new List<long>();
            foreach (IItemPedido item in pedido.Itens)
            {
                codigos.Add(item.Codigo);
            }

            return codigos;
        }

      
        /// <summary>
        /// The join with movimento_grade is needed for the ORDER BY movg_tamanho in
        /// ObterQuantidades. It also drops rows whose size code is missing from movimento_grade.
        /// </summary>
        private string ConsultaBase()
        {
            StringBuilder consultaBase = new StringBuilder();
            consultaBase.Append(" SELECT tamanhos_itens_de_pedido.codigo_item_de_pedido, ");
            consultaBase.Append(" tamanhos_itens_de_pedido.codigo_tamanho, ");
            consultaBase.Append(" tamanhos_itens_de_pedido.quantidade ");
            consultaBase.Append(" FROM tamanhos_itens_de_pedido ");
            consultaBase.Append(" INNER JOIN movimento_grade ");
            consultaBase.Append(" ON tamanhos_itens_de_pedido.codigo_tamanho = movimento_grade.codigo ");
            return consultaBase.ToString();
        }

        /// <summary>
        /// Splits on commas, trims each part and skips empty parts. It parses each part as an
        /// invariant-culture integer, then joins the results again. For example, "12, 7,,30"
        /// becomes "12,7,30". A part that is not an integer makes long.Parse throw, so no query
        /// runs.
        /// </summary>
        private static string ListaCodigosNumericos(string codigos)
        {
            IEnumerable<long> valores = codigos.Split(',')
                .Select(c => c.Trim())
                .Where(c => c.Length > 0)
                .Select(c => long.Parse(c, NumberStyles.Integer, CultureInfo.InvariantCulture));
            return string.Join(",", valores.Select(v => v.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// The size mapper is requested from CriadorMapeadoresGrade on every call. The read loops
        /// call this once per row.
        /// </summary>
        private IMapeadorTamanho MapeadorTamanho()
        {
            return CriadorMapeadoresGrade.CrieMapeadorTamanho();
        }
    }
}
