/*
 * Persists attribute categories in the categoriaatributo table with hand-built SQL run through the
 * inherited command helpers. Inserts read the new code back as MAX(codigo), and reads map rows
 * through ObtenhaBMO. ConsultaCategoria is also the lookup the attribute mapper uses to fill in
 * each attribute's category. Deletion is refused when any attribute of the category is linked to a
 * patient record.
 */
#region Diretivas

using System.Collections.Generic;
using System.Text;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using JalreDex.FachadaPersistencia.Mapeadores.Interfaces;
using JalreDex.PrototipoCriador.Criadores.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

#endregion

namespace JalreDex.FachadaPersistencia.Mapeadores
{
    public class MapeadorCategoriaAtributo : MapeadorAbstrato, IMapeadorCategoriaAtributos
    {
        protected override void iniciar()
        {
        }

        /// <summary>
        /// Quotes in the description are doubled before it is embedded. The code is then taken as
        /// the table's largest, so this relies on the new row holding the highest code.
        /// </summary>
        public ICategoriaAtributos SalvarCategoria(ICategoriaAtributos categoria)
        {
            var sql = new StringBuilder();
            sql.Append("INSERT INTO categoriaatributo (descricao) values ('");
            sql.Append(TrateAspas(categoria.Descricao) + "')");

            ObtenhaComando(sql.ToString()).Execute();

            categoria.Codigo = ObtenhaUltimoCodigo();

            return categoria;
        }

        public ICategoriaAtributos AlterarCategoria(ICategoriaAtributos categoria)
        {
            var sql = new StringBuilder();
            // Only the description is updated, on the row whose codigo matches; a code with no row
            // changes nothing.
            sql.Append("UPDATE categoriaatributo SET descricao = '" + TrateAspas(categoria.Descricao));
            sql.Append("' WHERE codigo = " + categoria.Codigo.ToString());

            ObtenhaComando(sql.ToString()).Execute();

            return categoria;
        }

        /// <summary>
        /// Returns null when no category has this code.
        /// </summary>
        public ICategoriaAtributos ConsultaCategoria(long codigo)
        {
            var sql = new StringBuilder();
            sql.Append("SELECT codigo, descricao FROM categoriaatributo ");
            sql.Append("WHERE codigo = " + codigo.ToString());

            using (ICursor dr = ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                ICategoriaAtributos categoria = null;
                if (dr.Proximo())
                {
                    categoria = ObtenhaBMO(dr);
                    return categoria;
                }
                return categoria;
            }
        }

        /// <summary>
        /// Only the categoriaatributo row is deleted. Attributes of the category that no patient
        /// uses are left in the atributo table, still holding the removed code in codigotipo.
        /// </summary>
        public bool ExcluirCategoria(ICategoriaAtributos categoria)
        {
            if (ExisteAssociacao(categoria)) return false;

            string sql = "DELETE FROM categoriaatributo WHERE codigo = " + categoria.Codigo.ToString();
            ObtenhaComando(sql).Execute();

            return true;
        }

        /// <summary>
        /// ORDER BY codigo DESC puts the highest code first. An empty table gives an empty list.
        /// </summary>
        public List<ICategoriaAtributos> ObtemListaCategoriaAtributos()
        {
            var categorias = new List<ICategoriaAtributos>();

            var sql = new StringBuilder();
            sql.Append("SELECT codigo, descricao FROM categoriaatributo ORDER BY codigo DESC");

            using (ICursor dr = ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                while (dr.Proximo())
                {
                    ICategoriaAtributos categoria = ObtenhaBMO(dr);
                    categorias.Add(categoria);
                }
            }

            return categorias;
        }

        private ICategoriaAtributos ObtenhaBMO(ICursor dr)
        {
            ICategoriaAtributos ret = CriadorAtributosPaciente.CrieCategoriaAtributo();

            ret.Codigo = dr.ObtenhaLongo("codigo");
            ret.Descricao = dr.ObtenhaString("descricao");

            return ret;
        }

        /// <summary>
        /// Counts attributes of this category whose code appears in atributopaciente. A category
        /// whose attributes exist but are linked to no patient is therefore not treated as
        /// associated.
        /// </summary>
        private bool ExisteAssociacao(ICategoriaAtributos categoria)
        {
            string sql = "SELECT COUNT(codigotipo) AS count FROM atributo ";
            sql += "WHERE codigotipo = " + categoria.Codigo.ToString() + " AND codigo IN ";
            sql += "(SELECT codigoatributo FROM atributopaciente)";

            using (ICursor dr = ObtenhaComando(sql).ObtenhaCursor())
            {
                if (dr.Proximo())
                {
                    return dr.ObtenhaLongo("count") > 0;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns 0 when the query yields no row.
        /// </summary>
        private long ObtenhaUltimoCodigo()
        {
            string sql = "SELECT MAX(codigo) AS maxcod FROM categoriaatributo";
            using (ICursor dr = ObtenhaComando(sql).ObtenhaCursor())
            {
                if (dr.Proximo())
                {
                    return dr.ObtenhaLongo("maxcod");
                }
            }

            return 0;
        }

        /// <summary>
        /// Doubles single quotes so values such as d'agua stay inside one SQL literal; null is
        /// returned as null.
        /// </summary>
        private static string TrateAspas(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
    }
}
