/*
 * Persists patient-attribute records in the atributo table by building SQL text and running it
 * through the command helpers inherited from MapeadorAbstrato. Inserts and updates write the
 * description, the type's Id and the owning category's code. Reads turn each cursor row into an
 * attribute through ObtenhaBMO, which also loads the category through the category mapper. Deletes
 * first ask ExisteAssociacao whether any atributopaciente row refers to the attribute, and refuse
 * with false if one does. After an insert the new code is read back as the table's largest code,
 * so SalvarAtributo must run its two statements in that order.
 */
#region Diretivas

using System.Collections.Generic;
using System.Text;
using JalteTia.Enumeradores;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using JalreDex.FachadaPersistencia.Mapeadores.Criadores;
using JalreDex.FachadaPersistencia.Mapeadores.Interfaces;
using JalreDex.PrototipoCriador.Criadores.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;

#endregion

namespace JalreDex.FachadaPersistencia.Mapeadores
{
    public class MapeadorAtributo : MapeadorAbstrato, IMapeadorAtributo
    {
        protected override void iniciar()
        {
        }

        /// <summary>
        /// TrateAspas doubles single quotes in the description so the text stays one SQL literal.
        /// TipoAtributo and Categoria must be non-null, or building the statement throws
        /// NullReferenceException.
        /// </summary>
        public IAtributo SalvarAtributo(IAtributo Atributo)
        {
            var sql = new StringBuilder();
            sql.Append("INSERT INTO atributo (descricao, tipoatributo, codigotipo) values ('");
            sql.Append(TrateAspas(Atributo.Descricao) + "', '" + Atributo.TipoAtributo.Id + "', ");
            sql.Append(Atributo.Categoria.Codigo.ToString() + ")");

            ObtenhaComando(sql.ToString()).Execute();

            // The code the database assigned is taken as MAX(codigo) right after the insert. This
            // is correct only if the new row holds the table's highest code.
            Atributo.Codigo = ObtenhaUltimoCodigo();

            return Atributo;
        }

        /// <summary>
        /// Rewrites all three columns of the row whose codigo equals Atributo.Codigo. If no row
        /// matches, the statement changes nothing and the same object is still returned.
        /// </summary>
        public IAtributo AlterarAtributo(IAtributo Atributo)
        {
            var sql = new StringBuilder();
            sql.Append("UPDATE atributo SET descricao = '" + TrateAspas(Atributo.Descricao) + "', ");
            sql.Append("tipoatributo = '" + Atributo.TipoAtributo.Id + "', codigotipo = ");
            sql.Append(Atributo.Categoria.Codigo.ToString() + " WHERE codigo = " + Atributo.Codigo.ToString());

            ObtenhaComando(sql.ToString()).Execute();

            return Atributo;
        }

        /// <summary>
        /// Returns null when no row has the given code; otherwise only the first row read is
        /// mapped.
        /// </summary>
        public IAtributo ConsultaAtributo(long codAtributo)
        {
            var sql = new StringBuilder();
            sql.Append("SELECT codigo, descricao, tipoatributo, codigotipo FROM atributo ");
            sql.Append("WHERE codigo = " + codAtributo.ToString());

            using (ICursor dr = ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                IAtributo atributo = null;
                if (dr.Proximo())
                {
                    atributo = ObtenhaBMO(dr);
                    return atributo;
                }
                return atributo;
            }
        }

        public bool ExcluirAtributo(IAtributo Atributo)
        {
            if (ExisteAssociacao(Atributo)) return false;

            string sql = "DELETE FROM atributo WHERE codigo = " + Atributo.Codigo.ToString();
            ObtenhaComando(sql).Execute();

            return true;
        }

        /// <summary>
        /// Every attribute is checked before anything is deleted, so a single associated attribute
        /// makes the whole call return false with no row removed.
        /// </summary>
        public bool ExcluirAtributos(IList<IAtributo> Atributos)
        {
            foreach (IAtributo at in Atributos)
            {
                if (ExisteAssociacao(at)) return false;
            }

            // An empty list returns true here, before an empty "IN ()" statement could be built.
            if (Atributos.Count == 0) return true;

            var sql = new StringBuilder();
            sql.Append("DELETE FROM atributo WHERE codigo IN (");

            foreach (IAtributo at in Atributos)
            {
                sql.Append(at.Codigo.ToString() + ", ");
            }

            // Drops the trailing ", " left by the loop. For example, codes 3 and 7 give "IN (3, 7,
            // ", which is trimmed to "IN (3, 7" and then closed to "IN (3, 7)".
            sql.Remove(sql.Length - 2, 2);
            sql.Append(")");

            ObtenhaComando(sql.ToString()).Execute();

            return true;
        }

        /// <summary>
        /// A null category yields a new empty list instead of running a query.
        /// </summary>
        public IList<IAtributo> ObtemListaAtributos(ICategoriaAtributos categoria)
        {
            if (categoria == null) return new List<IAtributo>();

            IList<IAtributo> atributos = new List<IAtributo>();

            var sql = new StringBuilder();
            sql.Append("SELECT codigo, descricao, tipoatributo, codigotipo FROM atributo ");
            sql.Append("WHERE codigotipo = " + categoria.Codigo.ToString());

            using (ICursor dr = ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                while (dr.Proximo())
                {
                    IAtributo atributo = ObtenhaBMO(dr);
                    atributos.Add(atributo);
                }
                return atributos;
            }
        }

        public IList<IAtributo> ObtemListaAtributos()
        {
            IList<IAtributo> atributos = new List<IAtributo>();

            string sql = "SELECT codigo, descricao, tipoatributo, codigotipo FROM atributo";
            using (ICursor dr = ObtenhaComando(sql).ObtenhaCursor())
            {
                while (dr.Proximo())
                {
                    IAtributo atributo = ObtenhaBMO(dr);
                    atributos.Add(atributo);
                }
            }
            return atributos;
        }

        /// <summary>
        /// Builds one attribute per cursor row. Reading the category issues one more query through
        /// the category mapper for every row mapped. TipoAtributo is rebuilt from the stored text
        /// with EnumeradorAbstrato.ObtenhaItem.
        /// </summary>
        private IAtributo ObtenhaBMO(ICursor dr)
        {
            IAtributo ret = CriadorAtributosPaciente.CrieAtributo();

            ret.Codigo = dr.ObtenhaLongo("codigo");
            ret.Descricao = dr.ObtenhaString("descricao");
            ret.Categoria = ObtenhaCategoriaAtributo(dr.ObtenhaLongo("codigotipo"));
            ret.TipoAtributo = EnumeradorAbstrato<ETipoAtributo>.ObtenhaItem(dr.ObtenhaString("tipoatributo"));

            return ret;
        }

        private ICategoriaAtributos ObtenhaCategoriaAtributo(long codigo)
        {
            return CriadorMapeadoresReceituarioOptico.CrieMapeadorCategoriaAtributo().ConsultaCategoria(codigo);
        }

        /// <summary>
        /// True when at least one atributopaciente row references this attribute's code. If the
        /// cursor returns no row, the attribute counts as having no association.
        /// </summary>
        private bool ExisteAssociacao(IAtributo atributo)
        {
            string sql = "SELECT COUNT(codigoatributo) AS count FROM atributopaciente ";
            sql += "WHERE codigoatributo = " + atributo.Codigo.ToString();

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
            string sql = "SELECT MAX(codigo) AS maxcod FROM atributo";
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
        /// Doubles every single quote, so d'agua becomes d''agua; null passes through unchanged.
        /// </summary>
        private static string TrateAspas(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
    }
}
