/*
 * Stores and reloads per-item counting totals of a stock balance in tb_item_contagem_balanco,
 * where each row ties one counting round to one balance item and carries a running quantity and a
 * selected flag. LancarContagem is the shared write path. It inserts rows whose Identificador is 0
 * using a key drawn from a sequence and adds the quantity onto existing rows. When the entry is
 * selected, it first clears the flag on all rows of the same item. SalvarListaItemSelecionado and
 * SalvarImportacaoCodigoBarras feed lists into it, while RetornaListaContagem reads back only
 * selected rows and reports progress to ProxyControlador when one is set.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Estoque;
using GalraRex.PrototipoCriador.Criadores.Metadados.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using JalteTia.Persistencia;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using System.Collections.Generic;
using System.Text;

namespace GalraRex.FachadaPersistencia.Mapeadores.Estoque
{
    public class MapeadorItemContagemBalanco : MapeadorAbstrato, IMapeadorContagemItemBalanco
    {
        /// <summary>
        /// just do  nothing
        /// </summary>
        protected override void iniciar()
        {
        }

        private long ObtenhaProximoId()
        {
            string sql = "SELECT NEXTVAL('tb_item_contagem_balanco_pk_itemcontagembalanco_seq') as proximo_id";
            using (ICursor cursor = ObtenhaComando(sql).ObtenhaCursor(500))
            {
                // Next value of the key sequence, or 0 when no row comes back.
                return cursor.Proximo() ? cursor.ObtenhaInteiro("proximo_id") : 0;
            }
        }

        public void SalvarListaItemSelecionado(IList<IContagemItemBalanco> listacontagem)
        {
            foreach (IContagemItemBalanco item in listacontagem)
            {
                // New entries go through LancarContagem and are inserted with their quantity.
                // Stored entries only get their selected flag rewritten: their quantity is left as
                // is and no other row of the item is unmarked here.
                if (item.Identificador == 0)
                {
                    LancarContagem(item);
                }
                else
                {
                    StringBuilder commandText = new StringBuilder();
                    commandText.Append("UPDATE tb_item_contagem_balanco SET ");
                    // The bool is concatenated as text, giving True or False, which the SQL uses
                    // as the boolean value.
                    commandText.Append(" selecionado = " + item.Selecionado);
                    commandText.Append(" WHERE pk_itemcontagembalanco = " + item.Identificador);
                    commandText.Append(" and fk_empresa = " + item.ContagemBalanco.BalancoEstoque.Empresa.Codigo);
                    ObtenhaComando(commandText.ToString()).Execute(true);
                }
            }
        }

        /// <summary>
        /// Unlike SalvarListaItemSelecionado, every entry goes through LancarContagem. For a stored
        /// entry, the imported quantity is added to the total and the selected flag is rewritten as
        /// well.
        /// </summary>
        public void SalvarImportacaoCodigoBarras(IList<IContagemItemBalanco> listacontagem)
        {
            foreach (IContagemItemBalanco item in listacontagem)
            {
                LancarContagem(item);
            }
        }

        public void LancarContagem(IContagemItemBalanco contagemitembalanco)
        {
            // Clearing the flag on every row of the same balance item before the write leaves the
            // entry written below as the only selected row of that item. For example, with counts
            // 1 and 2 of an item both stored and count 2 saved as selected, count 1 ends unmarked.
            if (contagemitembalanco.Selecionado == true)
            {
                StringBuilder desmarcar = new StringBuilder();
                desmarcar.Append("UPDATE tb_item_contagem_balanco SET ");
                desmarcar.Append(" selecionado = FALSE");
                desmarcar.Append(" WHERE ");
                desmarcar.Append(" fk_itembalanco = " + contagemitembalanco.Itembalanco.Identificador);
                desmarcar.Append(" and fk_empresa = " + contagemitembalanco.ContagemBalanco.BalancoEstoque.Empresa.Codigo);
                using (IComando comando = ObtenhaComando(desmarcar.ToString()))
                {
                    comando.Execute(true);
                }
            }

            if (contagemitembalanco.Identificador == 0)
            {
                // The key is set on the object before the INSERT so that it matches the row, and a
                // later save of the same object takes the update branch.
                contagemitembalanco.Identificador = ObtenhaProximoId();

                StringBuilder sqlInsert = new StringBuilder();
                sqlInsert.Append("INSERT INTO tb_item_contagem_balanco (fk_contagembalanco,fk_itembalanco,fk_empresa,");
                sqlInsert.Append("qtde_contagem_total,selecionado,pk_itemcontagembalanco)  VALUES ");
                sqlInsert.Append("(" + contagemitembalanco.ContagemBalanco.Identificador + ",");
                sqlInsert.Append(contagemitembalanco.Itembalanco.Identificador + ",");
                sqlInsert.Append(contagemitembalanco.ContagemBalanco.BalancoEstoque.Empresa.Codigo + ",");
                sqlInsert.Append(UtilitarioConstrucaoConsulta.Formatar(contagemitembalanco.QuantidadeContada) + ",");
                sqlInsert.Append(contagemitembalanco.Selecionado + "," + contagemitembalanco.Identificador + ")");

                using (IComando comando = ObtenhaComando(sqlInsert.ToString()))
                {
                    comando.Execute(true);
                }
            }
            else
            {
                StringBuilder sqlUpdate = new StringBuilder();
                // The quantity is accumulated, not replaced: a stored total of 5 with
                // QuantidadeContada 3 becomes 8.
                sqlUpdate.Append("UPDATE tb_item_contagem_balanco SET qtde_contagem_total =  qtde_contagem_total + ");
                sqlUpdate.Append(UtilitarioConstrucaoConsulta.Formatar(contagemitembalanco.QuantidadeContada));
                sqlUpdate.Append(", selecionado = " + contagemitembalanco.Selecionado);
                sqlUpdate.Append(" WHERE pk_itemcontagembalanco = " + contagemitembalanco.Identificador);
                sqlUpdate.Append(" and fk_empresa = " + contagemitembalanco.ContagemBalanco.BalancoEstoque.Empresa.Codigo);
                using (IComando comando = ObtenhaComando(sqlUpdate.ToString()))
                {
                    comando.Execute(true);
                }
            }
        }

        public IList<IContagemItemBalanco> RetornaListaContagem(IBalancoEstoque balancoEstoque, IItemBalanco itembalanco)
        {
            IList<IContagemItemBalanco> listaContagem = new List<IContagemItemBalanco>();
            // Progress reporting is optional; every call to ProxyControlador is guarded against
            // null.
            if (ProxyControlador != null)
                ProxyControlador.AtualzeMensagem("Obtendo os itens contados para o balanço, isso pode demorar alguns minutos ...");

            StringBuilder sbrSQL = new StringBuilder();
            sbrSQL.Append("SELECT TICB.*, TCB.pk_contagem_balanco,TCB.contagem ");
            sbrSQL.Append(" FROM tb_item_balanco TIB");
            sbrSQL.Append(" INNER JOIN tb_contagem_balanco TCB ON TCB.pk_empresa = TIB.fk_empresa");
            sbrSQL.Append(" and TCB.fk_balanco = TIB.fk_balanco");
            sbrSQL.Append(" INNER JOIN tb_item_contagem_balanco TICB ON TICB.fk_empresa = TCB.pk_empresa");
            sbrSQL.Append(" and TICB.fk_contagembalanco = TCB.pk_contagem_balanco and TICB.fk_itembalanco = TIB.pk_itembalanco");
            // Only rows marked selected come back, so unselected countings of an item are left out
            // of the result.
            sbrSQL.Append(" AND TICB.selecionado = true ");
            // Company and balance always restrict the rows. When itembalanco is given, one more
            // term narrows them to that item; otherwise every item of the balance is read.
            sbrSQL.Append(" WHERE TIB.fk_empresa =" + balancoEstoque.Empresa.Codigo);
            sbrSQL.Append(" and TIB.fk_balanco = " + balancoEstoque.Identificador);
            //Se eu quero trazer um item apenas
            if (itembalanco != null)
                sbrSQL.Append(" and TIB.pk_itembalanco = '" + itembalanco.Identificador + "'");

            using (ICursor cursor = ObtenhaComando(sbrSQL.ToString()).ObtenhaCursor())
            {
                // The progress maximum comes from a separate COUNT of the balance's item rows,
                // unboxed as long and narrowed to int. The loop below advances once per selected
                // counting row read.
                if (ProxyControlador != null)
                    ProxyControlador.AtribuaValorMaximo((int)(long)ObtenhaComando("SELECT COUNT(*) FROM tb_item_balanco WHERE fk_empresa = "
                                                         + balancoEstoque.Empresa.Codigo + " and fk_balanco = " + balancoEstoque.Identificador).ObtenhaValorUnico());

                int contagem = 0;
                while (cursor.Proximo())
                {
                    listaContagem.Add(MonteContagemItemBalanco(cursor, balancoEstoque, itembalanco));
                    // The post-increment reports the value before adding one, so the first row
                    // reports 0.
                    if (ProxyControlador != null)
                        ProxyControlador.AtualizeContagemAtual(contagem++);
                }
            }

            return listaContagem;
        }

        /// <summary>
        /// Builds one entry from the current cursor row, reusing objects the caller already holds
        /// for the counting and, when given, for the item.
        /// </summary>
        private IContagemItemBalanco MonteContagemItemBalanco(ICursor cursor, IBalancoEstoque balancoEstoque, IItemBalanco itemBalanco)
        {
            IContagemItemBalanco contagemBalanco = CriadorConceitosLogistica.CrieContagemItemBalanco();
            contagemBalanco.Identificador = cursor.ObtenhaLongo("pk_itemcontagembalanco");
            contagemBalanco.Selecionado = cursor.ObtenhaBoleano("selecionado");
            contagemBalanco.QuantidadeContada = cursor.ObtenhaDecimal("qtde_contagem_total");
            contagemBalanco.ContagemBalanco = CriadorConceitosLogistica.CrieContagemBalanco();
            contagemBalanco.ContagemBalanco.Identificador = cursor.ObtenhaLongo("pk_contagem_balanco");
            // The counting is swapped for the matching one in balancoEstoque.Contagembalanco. It
            // is found through IndexOf on a fresh object carrying only the identifier, so the
            // lookup relies on the counting type's equality and on that list already holding the
            // counting.
            contagemBalanco.ContagemBalanco = balancoEstoque.Contagembalanco[balancoEstoque.Contagembalanco.IndexOf(contagemBalanco.ContagemBalanco)];
            // This writes the round number onto the counting object held in the balance's list, so
            // every entry sharing that counting sees it.
            contagemBalanco.ContagemBalanco.Contagem = cursor.ObtenhaLongo("contagem");
            contagemBalanco.Itembalanco = CriadorConceitosLogistica.CrieItemBalancoEstoque();
            contagemBalanco.Itembalanco.Identificador = cursor.ObtenhaLongo("fk_itembalanco");
            // When the caller passed an item, that object replaces the one built from
            // fk_itembalanco. This matches because the query then returns only that item's rows.
            contagemBalanco.Itembalanco = (itemBalanco != null) ? itemBalanco : contagemBalanco.Itembalanco;

            return contagemBalanco;
        }
    }
}
