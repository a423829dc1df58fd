/*
 * Persists and reloads the barcode counting entries of a stock balance in
 * tb_item_contagem_codigobarras, building SQL text and running it through commands inherited from
 * MapeadorAbstrato. Salvar inserts entries whose Identificador is still 0, drawing their key from
 * a database sequence through ObtenhaProximoId. For entries already stored, it adds the counted
 * quantity onto the existing row. RetornaListaContagemCodigoBaras reads one balance's rows back
 * and links each one to a counting already loaded on that balance, so an entry gets a counting
 * only if the balance's counting list already holds it.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Estoque;
using GalraRex.PrototipoCriador.Criadores.Metadados.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using JalteTia.Persistencia;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GalraRex.FachadaPersistencia.Mapeadores.Estoque
{
    public class MapeadorItemBalancoCodBarras : MapeadorAbstrato, IMapeadorItemBalancoCodBarras
    {
        /// <summary>
        /// just do  nothing
        /// </summary>
        protected override void iniciar()
        {
        }

        public void Salvar(IList<IContagemPorCodigoBarras> listaimpcodigobarras)
        {
            foreach (IContagemPorCodigoBarras item in listaimpcodigobarras)
            {
                // Identificador 0 marks an entry not yet stored. The key is put on the object
                // before the INSERT, so the caller sees it afterwards and a second save of the
                // same object takes the update branch instead of inserting again.
                if (item.Identificador == 0)
                {
                    item.Identificador = ObtenhaProximoId();

                    StringBuilder sql = new StringBuilder();
                    sql.Append("INSERT INTO tb_item_contagem_codigobarras ");
                    sql.Append("(pk_itemcontagemcodigobarra,fk_empresa,fk_codigobarras,fk_contagembalanco,");
                    sql.Append("qtde_contagem,fk_itembalanco) VALUES ");
                    sql.Append("(" + item.Identificador + "," + item.ContagemBalanco.BalancoEstoque.Empresa.Codigo + ",'");
                    // Appending "" turns a null barcode into an empty string, and doubling single
                    // quotes keeps the value inside its SQL literal: ab'c is written as 'ab''c'.
                    sql.Append((item.CodigoBarras.Codigobarras + "").Replace("'", "''") + "',");
                    sql.Append(item.ContagemBalanco.Identificador + ",");
                    sql.Append(UtilitarioConstrucaoConsulta.Formatar(item.QuantidadeContada) + ",");
                    sql.Append(item.Itembalanco.Identificador + ")");

                    ObtenhaComando(sql.ToString()).Execute(true);
                }
                else
                {
                    // For a stored entry only the quantity changes, and it is added to the value
                    // in the table instead of replacing it. A stored 10 with QuantidadeContada 4
                    // becomes 14, so saving the same entry twice counts it twice.
                    System.Text.StringBuilder sql = new StringBuilder();
                    sql.Append(" UPDATE tb_item_contagem_codigobarras SET ");
                    sql.Append(" qtde_contagem = qtde_contagem  + " + UtilitarioConstrucaoConsulta.Formatar(item.QuantidadeContada));
                    sql.Append(" WHERE fk_empresa = " + item.ContagemBalanco.BalancoEstoque.Empresa.Codigo);
                    sql.Append(" and pk_itemcontagemcodigobarra = " + item.Identificador);
                    ObtenhaComando(sql.ToString()).Execute(true);
                }
            }
        }

        /// <summary>
        /// Reads the next value of the table's key sequence with NEXTVAL and returns 0 when the
        /// query yields no row.
        /// </summary>
        private long ObtenhaProximoId()
        {
            string sql = "SELECT NEXTVAL('tb_item_contagem_codigobarras_pk_itemcontagemcodigobarra_seq') as proximo_id";
            using (ICursor cursor = ObtenhaComando(sql).ObtenhaCursor(500))
            {
                if (cursor.Proximo())
                {
                    return cursor.ObtenhaInteiro("proximo_id");
                }

                return 0;
            }
        }

        public IList<IContagemPorCodigoBarras> RetornaListaContagemCodigoBaras(IItemBalanco itemBalanco)
        {
            IList<IContagemPorCodigoBarras> lista = new List<IContagemPorCodigoBarras>();
            StringBuilder sqlHotsite = new StringBuilder();
            sqlHotsite.Append("SELECT TICB.* " +
                                "FROM tb_contagem_balanco TCB   " +
                                " INNER JOIN tb_item_contagem_codigobarras TICB ON TICB.fk_empresa = TCB.pk_empresa" +
                                " and TICB.fk_contagembalanco = TCB.pk_contagem_balanco ");

            // A zero or negative item identifier leaves this filter out, so every barcode entry of
            // the balance is returned. The filter sits in the join condition, which for an inner
            // join narrows the rows just as a WHERE term would.
            if (itemBalanco.Identificador > 0)
                sqlHotsite.Append(" and TICB.fk_itembalanco = " + itemBalanco.Identificador);

            sqlHotsite.Append(" WHERE TCB.pk_empresa =" + itemBalanco.Balancoestoque.Empresa.Codigo);
            sqlHotsite.Append(" and TCB.fk_balanco = " + itemBalanco.Balancoestoque.Identificador);

            using (IComando comando = ObtenhaComando(sqlHotsite.ToString()))
            using (ICursor cursor = comando.ObtenhaCursor())
            {
                while (cursor.Proximo())
                {
                    IContagemPorCodigoBarras contagemPorCodigoBarras = CriadorConceitosLogistica.CrieContagemPorCodigoBarras();
                    contagemPorCodigoBarras.Identificador = cursor.ObtenhaLongo("pk_itemcontagemcodigobarra");
                    contagemPorCodigoBarras.QuantidadeContada = cursor.ObtenhaDecimal("qtde_contagem");
                    contagemPorCodigoBarras.CodigoBarras.Codigobarras = cursor.ObtenhaString("fk_codigobarras");
                    // The item balance is a fresh object carrying only the identifier read from
                    // the row, not the itemBalanco passed in.
                    contagemPorCodigoBarras.Itembalanco = CriadorConceitosLogistica.CrieItemBalancoEstoque();
                    contagemPorCodigoBarras.Itembalanco.Identificador = cursor.ObtenhaLongo("fk_itembalanco");
                    // The counting is picked from the balance's already loaded list by
                    // fk_contagembalanco and stays null when that list lacks it.
                    contagemPorCodigoBarras.ContagemBalanco = itemBalanco.Balancoestoque.Contagembalanco.FirstOrDefault(x => x.Identificador == cursor.ObtenhaLongo("fk_contagembalanco"));
                    lista.Add(contagemPorCodigoBarras);
                }
            }

            return lista;
        }
    }
}
