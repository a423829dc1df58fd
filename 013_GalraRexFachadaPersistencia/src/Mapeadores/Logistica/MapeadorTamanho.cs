/*
 * Reads grade sizes from movimento_grade. ConsultaBase supplies the columns and table, and the two
 * public methods add a WHERE clause, run the query and map each row to a size object with code and
 * description. ObtenhaTamanhos returns all sizes of one grade, and ObtenhaTamanho returns one size
 * by its code.
 */
using System.Collections.Generic;
using System.Text;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica;
using GalraRex.PrototipoCriador.Criadores.Metadados.Logistica;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;

namespace GalraRex.FachadaPersistencia.Mapeadores.Logistica
{
    public class MapeadorTamanho : MapeadorAbstrato, IMapeadorTamanho
    {

        /// <summary>
        /// Left empty; nothing to prepare.
        /// </summary>
        protected override void iniciar(){}

        /// <summary>
        /// Has no WHERE clause, so each caller must begin its condition with WHERE rather than AND.
        /// </summary>
        private string ConsultaBase()
        {
            StringBuilder textoSql = new StringBuilder();

            textoSql.Append(" SELECT codigo, movg_tamanho ");
            textoSql.Append(" FROM movimento_grade ");

            return textoSql.ToString();
        }

        /// <summary>
        /// Sizes belong to a grade through movg_cadg_id and are sorted by their description column;
        /// a grade with no sizes yields an empty list, not null.
        /// </summary>
        public IList<ITamanho> ObtenhaTamanhos(long idGrade)
        {
            StringBuilder sqlBase = new StringBuilder();

            sqlBase.Append(ConsultaBase());
            sqlBase.Append(string.Format(" WHERE movg_cadg_id = {0} ", idGrade));
            sqlBase.Append(" ORDER BY movg_tamanho ");

            ICursor cursor = ObtenhaComando(sqlBase.ToString()).ObtenhaCursor(1000);
            IList<ITamanho> retorno = new List<ITamanho>();
            ITamanho tamanho = null;

            using (cursor)
            {
                while (cursor.Proximo())
                {
                    tamanho = CriadorConceitosProduto.CrieTamanho();
                    tamanho.Codigo = cursor.ObtenhaInteiro("codigo");
                    tamanho.Descricao = cursor.ObtenhaString("movg_tamanho");
                    retorno.Add(tamanho);
                }
            }

            return retorno;
        }

        /// <summary>
        /// Returns null when no size has this code; the early return inside the using block still
        /// disposes the cursor.
        /// </summary>
        public ITamanho ObtenhaTamanho(long codigoTamanho)
        {
            StringBuilder sqlBase = new StringBuilder();

            sqlBase.Append(ConsultaBase());
            sqlBase.Append(string.Format(" WHERE codigo = '{0}' ", codigoTamanho));

            ICursor cursor = ObtenhaComando(sqlBase.ToString()).ObtenhaCursor(1000);

            ITamanho retorno = null;

            using (cursor)
            {
                if (cursor.Proximo())
                {
                    retorno = CriadorConceitosProduto.CrieTamanho();
                    retorno.Codigo = cursor.ObtenhaLongo("codigo");
                    retorno.Descricao = cursor.ObtenhaString("movg_tamanho");
                    return retorno;
                }
            }

            return retorno;
        }
    }
}
