/*
 * Reads salespeople from the funcionario table and turns each row into an IVendedor that holds
 * only codigo and nome. A lookup by key returns the first row or null. The search builds its WHERE
 * clause from the chosen filter, then adds a category restriction and collects every row. User
 * text reaches the SQL only through the two static helpers at the end, which produce either a
 * number literal or a quoted string with its quotes doubled.
 */
using System.Collections.Generic;
using System.Text;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;

namespace GalraRex.FachadaPersistencia.Mapeadores.Papel
{
    /// <summary>
    /// Banco de dados: funcionario
    /// </summary>
    public class MapeadorVendedor : MapeadorAbstrato, IMapeadorVendedor
    {
        protected override void iniciar()
        {
            // Dummy.
        }

        public IVendedor Consultar(long codigo)
        {
            string sql = " SELECT codigo, nome FROM funcionario WHERE codigo = " + codigo;
            using (ICursor cursor = this.ObtenhaComando(sql).ObtenhaCursor())
            {
                IVendedor vendedor = null;
                // Only the first matching row is mapped; with no row the method returns null.
                if (cursor.Proximo())
                {
                    vendedor = this.ObtenhaBMOVendedor(cursor);
                }
                return vendedor;
            }
        }
        /// <summary>
        /// Obtém todos os vendedores, podendo filtrar por valor de busca ou por filtro
        /// </summary>
        /// <param name="valorBusca">Padrão de busca</param>
        /// <param name="filtro">Filtro para consulta: Codigo e/ou nome</param>
        /// <returns>Vendedores encontrados na pesquisa</returns>
        public IList<IVendedor> ObtenhaVendedores(string valorBusca, EFiltrosPesquisa filtro)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT codigo,nome FROM funcionario WHERE ");
            // With Codigo, "42" gives codigo = 42 and "4a" gives codigo = '4a'; with Nome the text
            // is wrapped in % wildcards on both sides for a contains match.
            if (filtro.Equals(EFiltrosPesquisa.Codigo))
                sql.Append("codigo = " + ObtenhaLiteralCodigo(valorBusca));
            if (filtro.Equals(EFiltrosPesquisa.Nome))
                sql.Append("nome LIKE '%" + EscapeTexto(valorBusca) + "%'");
            // The category restriction is appended after the filter condition and joined with AND.
            sql.Append(" AND categoria IN(2,4,5)");

            List<IVendedor> lstVendedores = new List<IVendedor>();
            using (ICursor cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                while (cursor.Proximo())
                    lstVendedores.Add(this.ObtenhaBMOVendedor(cursor));
            }

            return lstVendedores;
        }

        private IVendedor ObtenhaBMOVendedor(ICursor dr)
        {
            IVendedor vendedor = CriadorConceitosPessoa.CrieVendedor();
            vendedor.Codigo = dr.ObtenhaLongo("codigo");
            vendedor.Nome = dr.ObtenhaString("nome");
            return vendedor;
        }

        private static string ObtenhaLiteralCodigo(string valor)
        {
            long numero;
            // Text that parses as a long is written back with the invariant culture, so " 42 "
            // becomes 42 with no spaces or culture-specific characters.
            if (long.TryParse(valor, out numero))
                return numero.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return "'" + EscapeTexto(valor) + "'";
        }

        private static string EscapeTexto(string valor)
        {
            // Null becomes an empty string, so a null name search becomes LIKE '%%' and matches
            // any non-null name; each ' becomes '' so the text stays inside its SQL quotes.
            return valor == null ? string.Empty : valor.Replace("'", "''");
        }
    }
}
