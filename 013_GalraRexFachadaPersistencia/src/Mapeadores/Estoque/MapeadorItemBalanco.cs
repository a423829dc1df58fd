/*
 * Reads and writes the item rows of a stock balance in tb_item_balanco through SQL built as text.
 * IniciaProdutosBalanco seeds one row per active product with that day's stock. ObtemItensBalanco
 * loads items with the query that ConcatenaDadospesquisa assembles from a search definition.
 * ObtensItensPorCodigoProduto reuses it in blocks of 5000 codes. SalvarItemBalanco recomputes an
 * item's difference from its selected counts. The list overloads first save counts and barcode
 * counts through the two other stock mappers, then that recompute, so it sees their rows.
 * LancarContagem and SalvarImportacaoCodigoBarras run their steps inside a transaction that is
 * rolled back and rethrown on any exception.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Estoque;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Estoque;
using GalraRex.PrototipoCriador.Criadores.Metadados.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Utilitários;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Persistencia;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Utilitarios;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GalraRex.FachadaPersistencia.Mapeadores.Estoque
{
    public class MapeadorItemBalanco : MapeadorAbstrato, IMapeadorItemBalanco
    {
        /// <summary>
        /// Empty: this mapper needs no setup of its own.
        /// </summary>
        protected override void iniciar()
        {
            
        }

        /// <summary>
        /// Inserts one item for every product with inativo = 0, with a difference of 0. The LEFT
        /// JOIN keeps products that have no estoque row for the company; for those, estoque_do_dia
        /// is NULL.
        /// </summary>
        public void IniciaProdutosBalanco(IBalancoEstoque balanco)
        {
            StringBuilder insert = new StringBuilder();
            insert.Append(" INSERT INTO tb_item_balanco (fk_empresa, fk_balanco,estoque_do_dia,diferenca_estoque,fk_produto) ");
            insert.Append(" (SELECT " + balanco.Empresa.Codigo + "," + balanco.Identificador + ",ES.quantidade,0,PD.codigo");
            insert.Append(" FROM produto PD ");
            insert.Append(" LEFT JOIN estoque ES ON ES.codigo_do_produto = PD.codigo and ES.empresa = " + balanco.Empresa.Codigo);
            insert.Append(" WHERE PD.inativo = 0)");
            using (IComando comando = ObtenhaComando(insert.ToString()))
                comando.Execute();
        }

        /// <summary>
        /// filtros is cast to List&lt;string&gt; at runtime, so any other element type or list
        /// class throws InvalidCastException. Codes are looked up by barcode or product code, 5000
        /// per query.
        /// </summary>
        public IList<IItemBalanco> ObtensItensPorCodigoProduto<T>(IList<T> filtros, IBalancoEstoque balanco)
        {
            IList<IItemBalanco> itens = new List<IItemBalanco>();
            IList<MetaDadosPesquisa> Metadadodispoesquisa = CriadorMapeadorEstoque.CrieMapeadorBalanco().PreencheDadosPesquisa();
            // Adds a "Cod.Barras" search entry, numbered one past the existing metadata, before
            // the lists are merged.
            PesquisaDinamica.Adicione("Cod.Barras", "CB.codigo_barras", "codigo_barras", ETipoDado.String, Metadadodispoesquisa.Count + 1);
            Metadadodispoesquisa = Metadadodispoesquisa.Union(PesquisaDinamica.Listadadospesquisa).ToList();
            // The last entry of the merged list becomes the search. It is switched to a "contains"
            // criterion, and its value is replaced for each block.
            MetaDadosPesquisa pesquisa = Metadadodispoesquisa[Metadadodispoesquisa.Count - 1];
            pesquisa.criteriopesquisa = ECriterioPesquisa.Contem;
            int linhaAtual = 0;
            int NumeroGets = 0;
            // With 12000 codes, the blocks are 5000, 5000 and 2000, and the loop stops after the
            // short block. With exactly 10000, the third pass computes 0 and breaks. An empty list
            // breaks at once and returns no items.
            do
            {
                linhaAtual += NumeroGets;
                NumeroGets = filtros.Count < linhaAtual + 5000 ? filtros.Count - linhaAtual : 5000;
                if (NumeroGets == 0)
                    break;
                var listaFiltro = ((List<string>)(object)filtros).GetRange(linhaAtual, NumeroGets);
                // Each code is escaped and quoted into a comma list, such as 'A1','B2', which
                // ConcatenaDadospesquisa drops into IN clauses.
                pesquisa.ValordaPesquisa = string.Join(",", listaFiltro.Select(valor => "'" + Escape(valor) + "'"));
                var lista = ObtemItensBalanco(pesquisa, balanco);
                // Union merges each block's results and drops elements that compare equal under
                // the item type's equality.
                itens = itens.Union(lista).ToList();
            }
            while (NumeroGets == 5000);
            return itens;
        }

        /// <summary>
        /// Builds one item per result row, with new product, group and stock objects.
        /// </summary>
        public IList<IItemBalanco> ObtemItensBalanco(MetaDadosPesquisa dadosPesquisa, IBalancoEstoque balanco)
        {
            IList<IItemBalanco> itensbalanco = new List<IItemBalanco>();
            using (ICursor cursor = ObtenhaComando(ConcatenaDadospesquisa(dadosPesquisa, balanco).ToString()).ObtenhaCursor())
            {
                while (cursor.Proximo())
                {
                    IItemBalanco itemBalanco = CriadorConceitosLogistica.CrieItemBalancoEstoque();
                    itemBalanco.Identificador = cursor.ObtenhaLongo("pk_itembalanco");
                    itemBalanco.Balancoestoque = balanco;
                    itemBalanco.Produto = CriadorConceitosProduto.CrieProduto();
                    itemBalanco.Produto.Codigo = cursor.ObtenhaString("codigo");
                    itemBalanco.Produto.CodigoBarras = cursor.ObtenhaString("codigo_barras");
                    itemBalanco.Produto.Nome = cursor.ObtenhaString("descricao");
                    itemBalanco.Produto.GrupoProduto = CriadorConceitosLogistica.CrieGrupoProduto();
                    itemBalanco.Produto.GrupoProduto.Codigo = cursor.ObtenhaString("codgrupo");
                    itemBalanco.Produto.GrupoProduto.Nome = cursor.ObtenhaString("descgrupo");
                    itemBalanco.Produto.Marca = cursor.ObtenhaString("Marca");
                    itemBalanco.Produto.Embalagem = cursor.ObtenhaDecimal("embalagem");
                    // The database flags are integers; only 1 counts as true.
                    itemBalanco.Produto.BloqueioEmbalagem = cursor.ObtenhaInteiro("bloqueio_embalagem") == 1 ? true : false;
                    itemBalanco.Produto.Fracionado = cursor.ObtenhaInteiro("fracionado") == 1 ? true : false;
                    itemBalanco.EstoqueDia = cursor.ObtenhaDecimal("estoque_do_dia");
                    itemBalanco.QtdeContagemselecionada = cursor.ObtenhaDecimal("qtdeselecionada");
                    itemBalanco.IdentificadorContagemSelecionada = cursor.ObtenhaLongo("idcontagemselecionado");
                    itemBalanco.ContidonoBalanco = cursor.ObtenhaBoleano("contidonobalanco");
                    itemBalanco.Diferencaestoque = cursor.ObtenhaDecimal("diferenca_estoque");

                    itemBalanco.Produto.Estoque = CriadorConceitosLogistica.CrieEstoque();
                    itemBalanco.Produto.Estoque.Quantidade = cursor.ObtenhaDecimal("quantidade");
                    // Freshly loaded items start unchanged, so SalvarImportacaoCodigoBarras
                    // ignores them until something marks them Alterado.
                    itemBalanco.Alterado = false;
                    itensbalanco.Add(itemBalanco);
                }
            }
            return itensbalanco;
        }

        /// <summary>
        /// Assembles the item query for one balance and company. The search branch is chosen in
        /// this order: a "Cod.Barras" view matches a list by barcode or product code; a
        /// codigo_barras entity matches a single value the same way; fabricante or fornecedor
        /// entities add joins and LIKE filters; anything else uses the entry's own criterion text.
        /// </summary>
        private static StringBuilder ConcatenaDadospesquisa(MetaDadosPesquisa dadosPesquisa, IBalancoEstoque balanco)
        {
            StringBuilder joinConsulta = new StringBuilder();
            StringBuilder whereDaConsulta = new StringBuilder();
            StringBuilder consultaItemBalanco = new StringBuilder();

            // Inactive products are excluded unless the search asks for them.
            if (!dadosPesquisa.PesquisaInativos)
                whereDaConsulta.Append(" AND PD.inativo <> 1 ");

            // ValordaPesquisa here is already a quoted, escaped list, so it is upper-cased but not
            // escaped again.
            if (dadosPesquisa.ValorVisao.Equals("Cod.Barras"))
            {
                whereDaConsulta.Append(" AND ((PD.codigo IN (SELECT codigo ");
                whereDaConsulta.Append("                    FROM codigo_barras ");
                whereDaConsulta.Append("      WHERE codigo_barras IN (" + dadosPesquisa.ValordaPesquisa.ToUpper() + "))) ");
                whereDaConsulta.Append("       OR ");
                whereDaConsulta.Append("      (PD.codigo IN (" + dadosPesquisa.ValordaPesquisa.ToUpper() + "))) ");
            }
            else if (dadosPesquisa.Entidade.Equals("codigo_barras"))
            {
                // LIMIT 1 keeps the subquery to a single code, so the equality still works when a
                // barcode appears on several rows.
                whereDaConsulta.Append(" AND ((PD.codigo = (SELECT codigo ");
                whereDaConsulta.Append("                    FROM codigo_barras ");
                whereDaConsulta.Append("      WHERE codigo_barras = '" + Escape(dadosPesquisa.ValordaPesquisa.ToUpper()) + "' LIMIT 1)) ");
                whereDaConsulta.Append("       OR ");
                whereDaConsulta.Append("      (PD.codigo = '" + Escape(dadosPesquisa.ValordaPesquisa.ToUpper()) + "')) ");
            }
            else if (dadosPesquisa.Entidade.Equals("cadastro_fabricante"))
            {
                joinConsulta.Append("INNER JOIN fabricante_produtos FA ON FA.codigo_produto = PD.codigo ");
                joinConsulta.Append("INNER JOIN cadastro_fabricante CF ON CF.codigo = FA.codigo_fabricante ");
                whereDaConsulta.Append(" AND (FA.nome_fabricante LIKE '%" + Escape(dadosPesquisa.ValordaPesquisa.ToUpper()) + "%')");
            }
            else if (dadosPesquisa.Entidade.Equals("fornecedor"))
            {
                joinConsulta.Append("INNER JOIN fornecedor_produtos FP ON FP.codigo_produto = PD.codigo ");
                joinConsulta.Append("INNER JOIN fornecedor FO ON FO.codigo = FP.codigo_fornecedor ");
                whereDaConsulta.Append(" AND (FO.razao_social LIKE '%" + Escape(dadosPesquisa.ValordaPesquisa.ToUpper()) + "%' OR FO.nome_fantasia LIKE '%" + Escape(dadosPesquisa.ValordaPesquisa.ToUpper()) + "%')");
            }
            else
            {
                // The criterion text comes from the search metadata and is appended as-is after
                // "and".
                whereDaConsulta.Append(" and " + dadosPesquisa.ValidaCriterioPesquisa());
            }

            consultaItemBalanco.Append(" SELECT PD.codigo_barras,PD.subcodigo,PD.codigo,PD.descricao,PD.marca,PD.embalagem,PD.bloqueio_embalagem,PD.fracionado,");
            consultaItemBalanco.Append(" TIC.fk_empresa,TIC.pk_itembalanco, TIC.estoque_do_dia,TIC.contidonobalanco,(GP.codigo) as codgrupo,(GP.nome) as descgrupo,");
            consultaItemBalanco.Append(" sum(TIC.contagem_total) as contagem,TIC.diferenca_estoque,ES.quantidade, ");
            consultaItemBalanco.Append("   (SELECT qtde_contagem_total FROM ");
            consultaItemBalanco.Append("           tb_item_contagem_balanco TICB WHERE ");
            consultaItemBalanco.Append("          TICB.fk_empresa = TIC.fk_empresa and ");
            // The selected quantity and contagem id come from subqueries over the rows marked
            // selecionado. LIMIT 1 picks one row if several are selected.
            consultaItemBalanco.Append("           TICB.fk_itembalanco = TIC.pk_itembalanco and selecionado = true limit 1) as qtdeselecionada,");
            consultaItemBalanco.Append("   (SELECT TCB.contagem FROM ");
            consultaItemBalanco.Append("           tb_item_contagem_balanco TICB ");
            consultaItemBalanco.Append("           INNER JOIN tb_contagem_balanco TCB ON TCB.pk_empresa = TICB.fk_empresa ");
            consultaItemBalanco.Append("           and TCB.pk_contagem_balanco = TICB.fk_contagembalanco ");
            consultaItemBalanco.Append("           WHERE TICB.fk_empresa = TIC.fk_empresa and ");
            consultaItemBalanco.Append("           TICB.fk_itembalanco = TIC.pk_itembalanco and selecionado = true limit 1) as idcontagemselecionado");
            consultaItemBalanco.Append(" FROM tb_item_balanco TIC ");
            consultaItemBalanco.Append(" INNER JOIN produto PD ON PD.codigo = TIC.fk_produto ");
            consultaItemBalanco.Append(" INNER JOIN grupo GP ON GP.codigo = PD.codigo_grupo ");
            // Because grupo and estoque use INNER JOIN, items whose product lacks a group or a
            // stock row for the company are not returned.
            consultaItemBalanco.Append(" INNER JOIN estoque ES ON ES.empresa = TIC.fk_empresa and ES.codigo_do_produto = PD.codigo ");
            consultaItemBalanco.Append(joinConsulta.ToString());
            consultaItemBalanco.Append(" WHERE TIC.fk_empresa = " + balanco.Empresa.Codigo + " and TIC.fk_balanco = " + balanco.Identificador);
            consultaItemBalanco.Append("  " + whereDaConsulta.ToString());
            consultaItemBalanco.Append(" GROUP BY PD.codigo_barras, PD.subcodigo, PD.Codigo, PD.Descricao, PD.marca,");
            consultaItemBalanco.Append(" TIC.fk_empresa,TIC.pk_itembalanco, TIC.estoque_do_dia,TIC.contidonobalanco,TIC.diferenca_estoque, ");
            consultaItemBalanco.Append("GP.codigo,GP.nome,PD.embalagem,PD.bloqueio_embalagem,PD.fracionado,ES.quantidade ");
            return consultaItemBalanco;
        }

        private static string Escape(string valor)
        {
            return valor?.Replace("'", "''");
        }

        /// <summary>
        /// Sets the difference to the sum of selected counts (0 when none are selected) minus
        /// estoque_do_dia. Counts 4 and 6 against a day stock of 12 give -2. When estoque_do_dia is
        /// NULL, the SQL result is NULL. contidonobalanco is written with the .NET bool text True
        /// or False.
        /// </summary>
        public void SalvarItemBalanco(IItemBalanco itemBalanco)
        {
            StringBuilder stUpdateBalanco = new StringBuilder();
            stUpdateBalanco.Append("UPDATE tb_item_balanco TIB ")
                           .Append("SET diferenca_estoque = ")
                           .Append("    (SELECT COALESCE(SUM(qtde_contagem_total),0) FROM tb_item_contagem_balanco TICB ")
                           .Append("    WHERE TICB.selecionado = TRUE AND ")
                           .Append(" TICB.fk_empresa = TIB.fk_empresa AND TICB.fk_itembalanco = TIB.pk_itembalanco)")
                           .Append("    - TIB.estoque_do_dia,contidonobalanco = " + itemBalanco.ContidonoBalanco)
                           .Append(" WHERE fk_empresa = " + itemBalanco.Balancoestoque.Empresa.Codigo)
                           .Append(" and pk_itembalanco = " + itemBalanco.Identificador)
                           .Append(" and fk_balanco = " + itemBalanco.Balancoestoque.Identificador);
            using (IComando comando = ObtenhaComando(stUpdateBalanco.ToString()))
                comando.Execute();
        }

        private IMapeadorContagemItemBalanco MapeadorContagemItemBalanco()
        {
            return CriadorMapeadorEstoque.CrieMapeadorContagemItemBalanco();
        }

        private IMapeadorItemBalancoCodBarras MapeadorItemBalancoCodBarras()
        {
            return CriadorMapeadorEstoque.CrieMapeadorBalancoCodBarras();
        }

        public void SalvarItemBalanco(IList<IItemBalanco> listaitembalanco)
        {
            ProxyControlador.AtualzeMensagem("Atualizando itens do balanço");
            long pontoControle = 0;
            IMapeadorContagemItemBalanco mapeadorContagemItemBalanco = MapeadorContagemItemBalanco();
            IMapeadorItemBalancoCodBarras mapeadorItemBalancoCodBarras = MapeadorItemBalancoCodBarras();
            ProxyControlador.AtribuaValorMaximo(listaitembalanco.Count);
            // Only items marked ContidonoBalanco are saved. The progress maximum uses the full
            // list count, so the bar may not reach its end.
            foreach (IItemBalanco itemBalanco in listaitembalanco.Where(itembalanco => itembalanco.ContidonoBalanco))
            {
                pontoControle++;
                // Counts and barcode counts are saved before the item, so the recomputed
                // difference includes the selections just stored.
                mapeadorContagemItemBalanco.SalvarListaItemSelecionado(itemBalanco.ContagemItemBalanco);
                mapeadorItemBalancoCodBarras.Salvar(itemBalanco.Contagemcodigobarras);
                SalvarItemBalanco(itemBalanco);
                if (pontoControle % 100 == 0 && ProxyControlador != null)
                    ProxyControlador.AtualizeContagemAtual((int)pontoControle);
            }
        }

        /// <summary>
        /// Posts one count and recomputes the item's difference as a single unit; either both
        /// persist or neither does.
        /// </summary>
        public void LancarContagem(IItemBalanco itemBalanco, IContagemItemBalanco contagemItemBalanco)
        {
            try
            {
                InicieTransacao();
                MapeadorContagemItemBalanco().LancarContagem(contagemItemBalanco);
                SalvarItemBalanco(itemBalanco);
                AceiteTransacao();
            }
            catch (Exception)
            {
                RejeiteTransacao();
                throw;
            }
        }

        /// <summary>
        /// Saves only items marked Alterado, all within one transaction, so any failure rolls back
        /// the whole import.
        /// </summary>
        public void SalvarImportacaoCodigoBarras(IList<IItemBalanco> itemBalancos)
        {
            try
            {
                ProxyControlador.AtualzeMensagem("Atualizando itens do codigo de barra");
                InicieTransacao();
                var mapeadorContagemItemBalanco = MapeadorContagemItemBalanco();
                var mapeadorItemBalancoCodBarras = MapeadorItemBalancoCodBarras();
                int pontoControle = 0;
                ProxyControlador.AtribuaValorMaximo(itemBalancos.Count(itembalanco => itembalanco.Alterado));
                foreach (IItemBalanco itemBalanco in itemBalancos.Where(itembalanco => itembalanco.Alterado))
                {

                    pontoControle++;
                    mapeadorContagemItemBalanco.SalvarImportacaoCodigoBarras(itemBalanco.ContagemItemBalanco);
                    mapeadorItemBalancoCodBarras.Salvar(itemBalanco.Contagemcodigobarras);
                    SalvarItemBalanco(itemBalanco);
                    if (pontoControle % 100 == 0 && ProxyControlador != null)
                        ProxyControlador.AtualizeContagemAtual(pontoControle);

                }
                AceiteTransacao();
            }
            catch (Exception)
            {

                RejeiteTransacao();
                throw;
            }

        }
    }
}
