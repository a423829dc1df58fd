/*
 * Persists the counts of a stock audit in tb_balanco_contagem through the MapeadorCRUD base. Criar
 * inserts a row and writes the generated key back onto the domain object. Editar changes only
 * influencia_saldo and logs the change when it succeeds. ObterContagensBalanco reads every count
 * of an audit, joining usuario for the responsible user's name. Each row goes through
 * PreencherDominioProblema, which also loads that count's items through
 * MapeadorBalancoContagemItem, so one call returns the counts together with their items.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;
using System;
using System.Collections.Generic;
using System.Text;

namespace GalraRex.FachadaPersistencia.Mapeadores.Estoque
{
    /// <summary>
    /// Mapeador Balanco Contagem
    /// </summary>
    public class MapeadorBalancoContagem : MapeadorCRUD<IBalancoContagem>
    {
        /// <summary>
        /// Construtor
        /// </summary>
        public MapeadorBalancoContagem()
            : base()
        {
            // Table and key column that the base CriarRegistro and EditarRegistro calls act on.
            this.Tabela = "tb_balanco_contagem";
            this.CampoIdentificador = "pk_id";
        }

        /// <summary>
        /// Criar
        /// </summary>
        /// <param name="objeto">Objeto de Dominio</param>
        /// <returns>Objeto Retorno</returns>
        public override Retorno Criar(IBalancoContagem objeto)
        {
            Retorno ret = new Retorno();
            StringBuilder str = new StringBuilder();
            StringBuilder valores = new StringBuilder();

            // The column list and the value list built below are joined by position, so each of
            // the four columns must keep the same place in both builders.
            str.Append("fk_balanco, descricao, fk_responsavel, influencia_saldo");
            valores.Append(objeto.Balanco.ToString() + ", ");
            // Doubling single quotes keeps the description a single SQL literal, so O'Neil becomes
            // 'O''Neil'. A null description is stored as an empty string.
            valores.Append("'" + (objeto.Descricao ?? "").Replace("'", "''") + "', ");
            valores.Append(objeto.CodigoResponsavel.ToString() + ", ");
            valores.Append(objeto.InfluenciaSaldo);

            try
            {
                ret = base.CriarRegistro(str.ToString(), valores.ToString(), false, false);
                if (!ret.Status)
                {
                    ret.Mensagem = "Não foi possível salvar o cadastro! Motivo: " + ret.Mensagem;
                }
                else
                {
                    ret.Mensagem = "Cadastro Salvo!";
                    // Storing the new key on the object lets items created later point at this
                    // count through their Contagem field.
                    objeto.Codigo = ret.CodigoRegistro;
                }

                return ret;
            }
            catch (Exception ex)
            {
                // Exceptions become a failed Retorno, so callers check Status and Mensagem instead
                // of catching.
                ret.Mensagem = ex.Message;
                ret.Status = false;
                return ret;
            }
        }
        /// <summary>
        /// Editar
        /// </summary>
        /// <param name="objeto">Objeto de Dominio</param>
        /// <returns>Objeto Retorno</returns>
        public override Retorno Editar(IBalancoContagem objeto)
        {
            Retorno ret = new Retorno();
            StringBuilder str = new StringBuilder();
            // An edit touches only influencia_saldo. Description, audit and responsible user keep
            // their inserted values.
            str.Append(" influencia_saldo = " + objeto.InfluenciaSaldo.ToString());

            try
            {
                ret = base.EditarRegistro(str.ToString(), objeto.Codigo);
                // The log text is built from the in-memory object, so it shows the Descricao and
                // Balanco the caller passed, not values read back from the table.
                if (ret.Status) { base.GravarLogSenha(new LogSenha(DateTime.Now, "Definido Contagem " + objeto.Codigo.ToString() + " - " + objeto.Descricao + " para o balanco " + objeto.Balanco.ToString(), "Balanço de Estoque")); }
                return ret;
            }
            catch (Exception ex)
            {
                ret.Mensagem = ex.Message;
                ret.Status = false;
                return ret;
            }
        }

        /// <summary>
        /// Preenche o dominio com o objeto persistente
        /// </summary>
        /// <param name="cursor">Cursor</param>
        /// <returns>Objeto</returns>
        protected override IBalancoContagem PreencherDominioProblema(ICursor cursor)
        {
            // The cursor must come from a query joined with usuario, because "nome" is read from
            // that join.
            IBalancoContagem obj = new GalraRex.DominioProblema.Estoque.BalancoContagem();
            obj.Codigo = cursor.ObtenhaLongo("pk_id");
            obj.Balanco = cursor.ObtenhaLongo("fk_balanco");
            obj.Descricao = cursor.ObtenhaString("descricao");
            obj.CodigoResponsavel = cursor.ObtenhaLongo("fk_responsavel");
            obj.NomeResponsavel = cursor.ObtenhaString("nome");
            obj.InfluenciaSaldo = cursor.ObtenhaInteiro("influencia_saldo");
            // Runs one more query per count to load its items, so reading N counts costs N extra
            // queries.
            obj.Itens = new MapeadorBalancoContagemItem().ObterBalancoContagemItens(obj.Codigo);

            return obj;
        }

        /// <summary>
        /// Obtem as contagens do balanco
        /// </summary>
        /// <param name="balanco">Codigo do Balanco</param>
        /// <returns>Retorno</returns>
        public List<IBalancoContagem> ObterContagensBalanco(long balanco)
        {
            List<IBalancoContagem> lista = new List<IBalancoContagem>();

            StringBuilder str = new StringBuilder();
            str.Append(" select * from tb_balanco_contagem ");
            // The join keeps only counts whose fk_responsavel matches a usuario.codigo, so a count
            // without a matching user is not returned.
            str.Append(" inner join usuario on fk_responsavel = codigo ");
            str.Append(" where fk_balanco = " + balanco.ToString());

            try
            {
                ICursor cursor = base.ObtenhaComando(str.ToString()).ObtenhaCursor();
                // If there is no row, the loop is skipped and an empty list is returned.
                if (cursor.ExisteProximo())
                {
                    while (cursor.Proximo())
                    {
                        lista.Add(PreencherDominioProblema(cursor));
                    }
                }
            }
            catch (Exception)
            {
                // Any query failure is passed on to the caller, so callers can tell a failure from
                // an audit with no counts.
                throw;
            }

            return lista;
        }

        #region Vinculo
        private void ManterVinculoItem(IBalancoContagem contagem)
        {
            if (contagem.Itens.Count > 0)
            {
                foreach (IBalancoContagemItem item in contagem.Itens)
                {
                    MapeadorBalancoContagemItem mapeador = new MapeadorBalancoContagemItem();
                    // Each item is pointed at this count's key before it is inserted, so the count
                    // must already have been created and its Codigo filled.
                    item.Contagem = contagem.Codigo;
                    mapeador.Criar(item);
                }
            }
        }
        #endregion
    }
}
