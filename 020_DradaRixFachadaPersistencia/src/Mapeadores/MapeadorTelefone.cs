/*
 * Stores and loads phone numbers in the `telefone` table, building SQL text and running it through
 * the base mapper's commands and cursors. New rows get their key from the table's serial sequence
 * through `currval`, read right after the INSERT. `MapeadorPessoa` relies on `ObtenhaTelefone`
 * returning null for an unknown code to decide whether a phone should be inserted or updated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using JalteTia;
using JalteTia.Enumeradores;
using JalteTia.Persistencia;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using DradaRix.FachadaPersistencia.Mapeadores.Interfaces;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace DradaRix.FachadaPersistencia.Mapeadores
{
    public class MapeadorTelefone : MapeadorAbstrato, IMapeadorTelefone
    {
        protected override void iniciar()
        {
        }

        /// <summary>
        /// Inserts the phone and returns the same instance with `Codigo` set from the sequence.
        /// Text fields have their quotes doubled, and `Tipo.Id` is written as a number.
        /// </summary>
        public ITelefone SalvarTelefone(ITelefone telefone)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT INTO telefone (ddd, prefixo, sufixo, tipo) values ('");
            sql.Append(Escape(telefone.DDD) + "', '" + Escape(telefone.Prefixo) + "', '");
            sql.Append(Escape(telefone.Sufixo) + "', " + short.Parse(telefone.Tipo.Id.ToString()).ToString() + ")");

            ObtenhaComando(sql.ToString()).Execute();

            // Must run right after the INSERT on the same connection, since `currval` reports the
            // value generated in this session.
            telefone.Codigo = ObtenhaUltimoCodigo();

            return telefone;
        }

        /// <summary>
        /// Updates every column of the row whose `codigo` matches and returns the same instance
        /// unchanged.
        /// </summary>
        public ITelefone AlterarTelefone(ITelefone telefone)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("UPDATE telefone SET ddd = '" + Escape(telefone.DDD));
            sql.Append("', prefixo = '" + Escape(telefone.Prefixo));
            sql.Append("', sufixo = '" + Escape(telefone.Sufixo));
            sql.Append("', tipo = " + short.Parse(telefone.Tipo.Id.ToString()).ToString());
            sql.Append(" WHERE codigo = " + telefone.Codigo.ToString());

            ObtenhaComando(sql.ToString()).Execute();

            return telefone;
        }

        /// <summary>
        /// Looks the phone up only by `telefone.Codigo`. Returns a new object built from the row,
        /// or null if the code is not found.
        /// </summary>
        public ITelefone ObtenhaTelefone(ITelefone telefone)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("SELECT codigo, ddd, prefixo, sufixo, tipo ");
            sql.Append("FROM telefone ");
            sql.Append("WHERE codigo = " + telefone.Codigo.ToString());

            using (ICursor dr = ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                ITelefone t = null;

                if (dr.Proximo())
                {
                    t = ObtenhaBMO(dr);

                    return t;
                }
            }

            return null;
        }

        /// <summary>
        /// With no arguments, returns all phones; when `args[0]` is an `ITelefone`, returns only
        /// the row with its code, giving a list of zero or one.
        /// </summary>
        public IList<ITelefone> ObtenhaTodos(params object[] args)
        {
            ITelefone telefone = args.Count() > 0 ? (ITelefone)args[0] : null;

            IList<ITelefone> lista = new List<ITelefone>();

            StringBuilder sql = new StringBuilder();

            sql.Append("SELECT codigo, ddd, prefixo, sufixo, tipo ");
            sql.Append("FROM telefone");
            if (telefone != null)
            {
                sql.Append(" WHERE codigo = " + telefone.Codigo.ToString());
            }

            using (ICursor dr = ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                while (dr.Proximo())
                {
                    ITelefone Telefone = ObtenhaBMO(dr);
                    lista.Add(Telefone);
                }
            }
            return lista;
        }

        /// <summary>
        /// Builds a new phone from the current cursor row, turning the stored `tipo` number back
        /// into an `ETipoTelefone` item.
        /// </summary>
        private ITelefone ObtenhaBMO(ICursor dr)
        {
            ITelefone telefone = CriadorConceitosPessoa.CrieTelefone();
            telefone.Codigo = dr.ObtenhaLongo("codigo");
            telefone.DDD = dr.ObtenhaString("ddd");
            telefone.Prefixo = dr.ObtenhaString("prefixo");
            telefone.Sufixo = dr.ObtenhaString("sufixo");
            telefone.Tipo = EnumeradorAbstrato<ETipoTelefone>.ObtenhaItem(dr.ObtenhaShort("tipo"));

            return telefone;
        }

        /// <summary>
        /// Returns the sequence value last generated in this session for `telefone.codigo`, or 0 if
        /// the query gives no row.
        /// </summary>
        private long ObtenhaUltimoCodigo()
        {
            string sql = "SELECT currval(pg_get_serial_sequence('telefone', 'codigo')) AS maxcod";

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
        /// Doubles single quotes for use inside SQL string literals, leaving null as null.
        /// </summary>
        private static string Escape(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
    }
}
