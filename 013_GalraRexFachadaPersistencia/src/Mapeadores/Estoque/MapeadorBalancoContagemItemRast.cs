/*
 * Stores and reads balance-count rows that tie a counted item to a traceability identifier,
 * building SQL by string concatenation and reading rows back through a cursor. Criar inserts the
 * row and, when an address count is set, adds a link row to that stock-address count. Editar and
 * Deletar pass quantity changes on to the matching address-count and item-count mappers: Editar
 * sends the change in value, and Deletar sends the negated quantity before removing the rows.
 * Query methods return an empty list, a blank object or false when the query fails, instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using JalteTia.Persistencia;
using JalteTia.Persistencia.Interfaces;
using JalteTia.DominioProblema;
using JalteTia.DominioProblema.Interfaces;

using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.DominioProblema.Estoque;

namespace GalraRex.FachadaPersistencia.Mapeadores.Estoque
{
    public class MapeadorBalancoContagemItemRast : MapeadorCRUD<IBalancoContagemItemRast>
    {
        public MapeadorBalancoContagemItemRast()
        {
            // Table and key column are set on the base mapper; the inherited EditarRegistro and
            // DestruirRegistro calls below receive only the key value.
            Tabela = "tb_balanco_contagem_item_rastreabilidade";
            this.CampoIdentificador = "pk_id";
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. a'b becomes
        /// a''b. Null is returned unchanged, and concatenating it produces an empty quoted literal.
        /// </summary>
        private static string Escapar(string valor)
        {
            if (valor == null)
                return valor;
            return valor.Replace("'", "''");
        }

        public override Retorno Criar(IBalancoContagemItemRast objeto)
        {
            Retorno ret = new Retorno();
            StringBuilder campos = new StringBuilder();
            StringBuilder valores = new StringBuilder();

            campos.Append("fk_item_contagem, fk_rastreabilidade, quantidade_atual, quantidade_balanco");
            // Values are appended in the same order as the column list above, so the two must
            // change together.
            valores.Append(objeto.ItemContagem.ToString() + ", ");
            valores.Append("'" + Escapar(objeto.Identificador) + "', ");
            // ToString follows the current culture, so a decimal comma is replaced with a dot for
            // SQL: 2,5 becomes 2.5.
            valores.Append(objeto.QuantidadeAtual.ToString().Replace(",", ".") + ", ");
            valores.Append(objeto.QuantidadeBalanco.ToString().Replace(",", "."));

            try
            {
                ret = CriarRegistro(campos.ToString(), valores.ToString(), false, false);

                if (!ret.Status)
                    ret.Mensagem = "Não foi possível salvar o cadastro! Motivo: " + ret.Mensagem;
                else
                {
                    ret.Mensagem = "Cadastro Salvo!";
                    // The new key is copied back before linking, because
                    // CriarVinculoContagemEndEstRast inserts objeto.Codigo.
                    objeto.Codigo = ret.CodigoRegistro;
                    // The link is created only for a positive address code. Its errors are
                    // swallowed inside that method, so Criar still reports success.
                    if (objeto.CodigoEndereco > 0) CriarVinculoContagemEndEstRast(objeto);
                }

                return ret;
            }
            catch (Exception ex)
            {
                ret.Mensagem = ex.Message;
                ret.Status = false;
                return ret;
            }
        }
        public override Retorno Editar(IBalancoContagemItemRast objeto)
        {
            Retorno ret = new Retorno();
            StringBuilder campos = new StringBuilder();

            // Only the balance quantity can be edited. The item, identifier and current quantity
            // stay as inserted.
            campos.Append("quantidade_balanco = " + objeto.QuantidadeBalanco.ToString().Replace(",", "."));

            try
            {
                ret = EditarRegistro(campos.ToString(), objeto.Codigo, false, false);
                // Propagation runs only after the row update succeeds. It sends QuantidadeBalanco
                // minus QuantidadeAnteriorBalanco: loaded 5 and edited to 8 sends 3, so the object
                // must come from PreencherDominioProblema or carry the stored value.
                if (ret.Status)
                    ret = AlterarQuantidadeProduto(objeto, true);
                return ret;
            }
            catch (Exception ex)
            {
                ret.Mensagem = ex.Message;
                ret.Status = false;
                return ret;
            }
        }
        protected override IBalancoContagemItemRast PreencherDominioProblema(ICursor cursor)
        {
            IBalancoContagemItemRast contagemRas = new BalancoContagemItemRast();

            contagemRas.Codigo = cursor.ObtenhaLongo("pk_id");
            contagemRas.ItemContagem = cursor.ObtenhaLongo("fk_item_contagem");
            contagemRas.Identificador = cursor.ObtenhaString("fk_rastreabilidade");
            // The descricao column comes from the joined tb_rastreabilidade, which both list
            // queries in this class include.
            contagemRas.DescricaoRastreabilidade = cursor.ObtenhaString("descricao");
            contagemRas.QuantidadeAtual = cursor.ObtenhaDouble("quantidade_atual");
            contagemRas.QuantidadeBalanco = cursor.ObtenhaDouble("quantidade_balanco");
            // The stored balance is read into both fields so that a later Editar can compute the
            // change against it.
            contagemRas.QuantidadeAnteriorBalanco = cursor.ObtenhaDouble("quantidade_balanco");

            return contagemRas;
        }
        public List<IBalancoContagemItemRast> ObterRastreabilidadesBalanco(long item)
        {
            List<IBalancoContagemItemRast> listaRastBalRretorno = new List<IBalancoContagemItemRast>();
            StringBuilder sql = new StringBuilder();


            sql.Append(" select * from tb_balanco_contagem_item_rastreabilidade ");
            sql.Append(" inner join tb_rastreabilidade on identificador = fk_rastreabilidade ");
            sql.Append(" where fk_item_contagem = " + item.ToString());

            try
            {
                ICursor cur = ObtenhaComando(sql.ToString()).ObtenhaCursor();
                // On any error the catch returns whatever rows were collected so far, possibly
                // none.
                if (cur.ExisteProximo())
                {
                    while (cur.Proximo())
                        listaRastBalRretorno.Add(PreencherDominioProblema(cur));
                }
                return listaRastBalRretorno;
            }
            catch
            {
                return listaRastBalRretorno;
            }
        }
        public bool VerificarRastreabilidadeContagem(string identificador, BalancoContagem contagem)
        {
            StringBuilder sql = new StringBuilder();


            sql.Append(" SELECT * FROM   tb_balanco_contagem_item_rastreabilidade bcir ");
            sql.Append(" INNER JOIN tb_balanco_contagem_item bci ON bcir.fk_item_contagem = bci.pk_id ");
            sql.Append(" INNER JOIN tb_balanco_contagem bc ON bci.fk_contagem = bc.pk_id ");
            // Returns whether the identifier already appears in a count. Query failure also
            // returns false, so it cannot be told apart from "not found".
            sql.Append(" WHERE fk_rastreabilidade = '" +  Escapar(identificador) + "'");
            // With SomarContagens off, the check covers only this count. With it on, it covers
            // every count of the same balance.
            if (!contagem.SomarContagens)
                sql.Append(" AND  bci.fk_contagem = " + contagem.Codigo.ToString());

            else
                sql.Append(" AND  bc.fk_balanco = " + contagem.Balanco.ToString());

            try
            {
                ICursor cur = ObtenhaComando(sql.ToString()).ObtenhaCursor();

                return cur.ExisteProximo();
            }
            catch
            {
                return false;
            }
        }
        public IBalancoContagemItemRast ObterRastreabilidadeBalanco(long item, string identificador)
        {
            IBalancoContagemItemRast contagemItemRast = new BalancoContagemItemRast();
            StringBuilder sql = new StringBuilder();


            sql.Append(" select * from tb_balanco_contagem_item_rastreabilidade ");
            sql.Append(" inner join tb_rastreabilidade on identificador = fk_rastreabilidade ");
            sql.Append(" where fk_item_contagem = " + item.ToString() + " and fk_rastreabilidade = '" + Escapar(identificador)  + "'");

            try
            {
                ICursor cur = ObtenhaComando(sql.ToString()).ObtenhaCursor();
                if (cur.ExisteProximo())
                {
                    // If several rows match, the last one read wins. If none match, a blank new
                    // object is returned rather than null.
                    while (cur.Proximo())
                        contagemItemRast = PreencherDominioProblema(cur);
                }
                return contagemItemRast;
            }
            catch
            {
                return contagemItemRast;
            }
        }
        public Retorno Deletar(IBalancoContagemItemRast objeto)
        {
            Retorno ret = new Retorno();
            StringBuilder sql = new StringBuilder();
            // Link rows reference this row's key, so they are removed before the row itself.
            sql.Append("DELETE FROM tb_balanco_contagem_item_endest_rast WHERE fk_contagem_rastreabilidade = " + objeto.Codigo.ToString());
            try
            {
                // Quantities are reversed first. If that fails, nothing is deleted, and the failed
                // Retorno is returned as is.
                ret = AlterarQuantidadeProduto(objeto, false);
                if (ret.Status)
                {
                    // The count of deleted link rows stored here is replaced by the
                    // DestruirRegistro result on the next line.
                    ret.CodigoRegistro = ObtenhaComando(sql.ToString()).Execute();
                    ret = DestruirRegistro(objeto.Codigo);
                }
                return ret;
            }
            catch (Exception ex)
            {
                ret.Mensagem = ex.Message;
                ret.Status = false;
                return ret;
            }
        }

        public void CriarVinculoContagemEndEstRast(IBalancoContagemItemRast objeto)
        {
            StringBuilder sql = new StringBuilder();
            Retorno ret = new Retorno();

            // Requires objeto.Codigo to hold the inserted key. CodigoEndereco is the address-count
            // row being linked.
            sql.Append("INSERT INTO tb_balanco_contagem_item_endest_rast (fk_contagem_endestoque, fk_contagem_rastreabilidade) ");
            sql.Append("VALUES (");
            sql.Append(objeto.CodigoEndereco.ToString() + ", ");
            sql.Append(objeto.Codigo.ToString() + ")");

            try
            {
                // Any execution error is ignored, and the affected-row count is not checked.
                int exe = ObtenhaComando(sql.ToString()).Execute();
            }
            catch 
            {
            }
        }

        /// <summary>
        /// With alterar true, the change since load is sent to both mappers; with false, the
        /// negated balance quantity is sent, e.g. 4 gives -4. The item count is edited only if the
        /// address-count edit succeeds. The address edit is attempted even when CodigoEndereco is
        /// 0.
        /// </summary>
        private Retorno AlterarQuantidadeProduto(IBalancoContagemItemRast objeto, bool alterar = false)
        {
            Retorno ret = new Retorno();
            MapeadorBalancoContagemItemEndEst mapBalItemEnd = new MapeadorBalancoContagemItemEndEst();
            MapeadorBalancoContagemItem mapBalItem = new MapeadorBalancoContagemItem();
            IBalancoContagemItemEndEst balItemEnd = new BalancoContagemItemEndEst();
            IBalancoContagemItem balItem = new BalancoContagemItem();
            if (alterar)
            {
                balItemEnd.Codigo = objeto.CodigoEndereco;
                // The change goes in the Quantidade field of a fresh address-count object that
                // carries only the code.
                balItemEnd.Quantidade = (objeto.QuantidadeBalanco - objeto.QuantidadeAnteriorBalanco);
                ret = mapBalItemEnd.Editar(balItemEnd);
                if (ret.Status)
                {
                    balItem.Codigo = objeto.ItemContagem;
                    // The item count receives the same change in its QuantidadeBalanco field,
                    // keyed by ItemContagem.
                    balItem.QuantidadeBalanco = (objeto.QuantidadeBalanco - objeto.QuantidadeAnteriorBalanco);
                    ret = mapBalItem.Editar(balItem);
                }
            }
            else
            {
                balItemEnd.Codigo = objeto.CodigoEndereco;
                balItemEnd.Quantidade = objeto.QuantidadeBalanco * (-1);
                ret = mapBalItemEnd.Editar(balItemEnd);
                if (ret.Status)
                {
                    balItem.Codigo = objeto.ItemContagem;
                    balItem.QuantidadeBalanco = objeto.QuantidadeBalanco * (-1);
                    ret = mapBalItem.Editar(balItem);
                }
            }
            // Returns the first failing Retorno, or the item-count edit result when both edits
            // succeed.
            return ret;
        }
    }
}
