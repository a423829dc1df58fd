/*
 * Builds one batched SQL UPDATE from many row-level changes. AdicioneItem groups each change under
 * a key for its updated column and condition column. MontaQuery turns each group into a CASE over
 * the condition column plus an IN list for the WHERE clause. Limpar empties the groups so the
 * instance can be reused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Persistencia;

namespace GalraRex.FachadaPersistencia.Uteis
{
    public class MontaUpdate
    {
        /// <summary>
        /// Each key collects the condition/new-value pairs for one updated column, in the order
        /// AdicioneItem was called.
        /// </summary>
        private IDictionary<ChaveAtualizacao, IList<ValorAtualizacao>> _dicionario = new Dictionary<ChaveAtualizacao, IList<ValorAtualizacao>>();

        public void AdicioneItem(String tabela, String campoCondicao, String valorAtualizar, String campoAtualizacao, String valorCondicao, ETipoDado tcampoAtualizado, ETipoDado tcampoCondicao)
        {

            ValorAtualizacao valor = new ValorAtualizacao();
            ChaveAtualizacao chave = new ChaveAtualizacao();
            chave.Tabela = tabela;
            chave.CampoAtualizacao = campoAtualizacao;
            chave.CampoCondicao = campoCondicao;
            chave.TipoCampoAtualizacao = tcampoAtualizado;
            chave.TipoCampoCondicao = tcampoCondicao;
            valor.ValorAtualizado = valorAtualizar;
            valor.ValorCondicao = valorCondicao;
            // Equality ignores Tabela and the types. A later call with the same two column names
            // therefore joins the first key's list and keeps that key's table and types.
            if (!_dicionario.ContainsKey(chave))
            {
                List<ValorAtualizacao> lista = new List<ValorAtualizacao>();
                lista.Add(valor);
                _dicionario.Add(chave, lista);
            }
            else
                _dicionario[chave].Add(valor);
        }

        /// <summary>
        /// Needs at least one added item, because the first key is read before the loop. Only that
        /// first key's Tabela is used, so all items should target one table. Example: two items
        /// updating status, keyed on codigo with values 1 and 2, give one CASE with two WHEN
        /// branches and an IN list holding both codes.
        /// </summary>
        public String MontaQuery()
        {
            StringBuilder queryUpdate = new StringBuilder();
            // inSql builds the WHERE part separately and is appended only after the last key.
            StringBuilder inSql = new StringBuilder();;
            string separador;

            IEnumerator<ChaveAtualizacao> enumerador = _dicionario.Keys.GetEnumerator();
            bool continua = enumerador.MoveNext();
            queryUpdate.Append(" UPDATE  " + enumerador.Current.Tabela + " SET ");
            inSql.Append(" WHERE ");

            do
            {
                ChaveAtualizacao chave = enumerador.Current;
                queryUpdate.Append(" " + chave.CampoAtualizacao + " CASE " + chave.CampoCondicao);
                inSql.Append("  " + chave.CampoCondicao + " IN (");
                separador = "";
                foreach (ValorAtualizacao item in this._dicionario[chave])
                {
                    queryUpdate.Append(" WHEN " + this.TrataTipoDados(chave.TipoCampoCondicao,item.ValorCondicao) + " THEN " + TrataTipoDados(chave.TipoCampoAtualizacao,item.ValorAtualizado));
                    inSql.Append(separador + TrataTipoDados(chave.TipoCampoCondicao,item.ValorCondicao));
                    separador = ",";
                }
                inSql.Append(") ");
                continua = enumerador.MoveNext();
                // Between keys, the CASE closes with a comma and the IN lists are joined with AND.
                // A row therefore needs its condition value in every group's list.
                if(continua) {
                    queryUpdate.Append(" END,  ");
                    inSql.Append(" AND ");
                }
                else
                    queryUpdate.Append(" END "+ inSql);


            }
            while (continua);
            return queryUpdate.ToString();
        }

        /// <summary>
        /// Renders a value as a SQL literal by type. Data, Numerico and Double parse the text first
        /// (in the current culture) and throw on unparsable input. Any other type is quoted like a
        /// string.
        /// </summary>
        private String TrataTipoDados(ETipoDado etipodado,String valor)
        {
            switch (etipodado)
            {
                case ETipoDado.Data:
                    return JalteTia.Persistencia.UtilitarioConstrucaoConsulta.FormatarComoData(DateTime.Parse(valor));
                case ETipoDado.Double:
                case ETipoDado.Numerico:
                    return JalteTia.Persistencia.UtilitarioConstrucaoConsulta.Formatar(Convert.ToDecimal(valor));
                case ETipoDado.String:
                    // A null value passes through TrateAspas as null and concatenates to an empty
                    // quoted literal. An embedded quote is doubled, so it's becomes 'it''s'.
                    return "'" + TrateAspas(valor) + "'";
                default:
                    return "'" + TrateAspas(valor) + "'";
            }

        }

        private static String TrateAspas(String valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }


        public void Limpar()
        {
            _dicionario.Clear();
        }
    }
}
