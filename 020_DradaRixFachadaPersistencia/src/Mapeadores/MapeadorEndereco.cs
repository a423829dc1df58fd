/*
 * Stores and reads addresses and their place hierarchy (neighbourhood, city, state, country) by
 * building SQL text through concatenation and running it with ObtenhaComando from
 * MapeadorAbstrato. The write methods insert or update one endereco row, passing text values
 * through EscapeTexto; after an insert, ObtenhaUltimoCodigo reads back the new key. The read
 * methods join endereco, bairro, cidade, estado and pais. The private ObtenhaBMO* helpers then
 * rebuild nested objects from one cursor row, and each level calls the helper for the level above
 * it. Every helper reads fixed column aliases, so the SELECT lists and the helpers must use the
 * same alias names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Persistencia.ConexaoBancoDados;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.FachadaPersistencia.Mapeadores.Interfaces;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using JalteTia.Enumeradores;

namespace DradaRix.FachadaPersistencia.Mapeadores
{
    /// <summary>
    /// Mapeador específico que implementa métodos auxiliares e específicos para manipular endereços.
    /// </summary>
    public class MapeadorEndereco: MapeadorAbstrato, IMapeadorEndereco
    {
        #region Métodos de Heranca

        protected override void iniciar()        
        {

        }

        #endregion

        #region Métodos de IMapeadorEndereco

        /// <summary>
        /// Inserts one row and returns the same instance with Codigo filled in. A null Bairro
        /// stores codigobairro 0 and Numero goes in unquoted. The type id passes through
        /// short.Parse, so an id outside the short range throws OverflowException before any SQL
        /// runs. A null CEP, Complemento or Logradouro is stored as '' because EscapeTexto returns
        /// null and string concatenation turns null into an empty string. Example: CEP 12345-678,
        /// Numero 10, null Complemento, Bairro 7, Logradouro Rua X, tipo 1 gives values
        /// ('12345-678', 10, '', 7, 'Rua X', 1).
        /// </summary>
        public IEndereco SalvarEndereco(IEndereco endereco)        
        {
            StringBuilder _sqlcmd = new StringBuilder();
            _sqlcmd.Append("INSERT INTO endereco (cep, numero, complemento, codigobairro, logradouro, tipo) values ('");
            _sqlcmd.Append(EscapeTexto(endereco.CEP) + "', " + endereco.Numero.ToString() + ", '");
            _sqlcmd.Append(EscapeTexto(endereco.Complemento) + "', ");
            _sqlcmd.Append(endereco.Bairro == null ? 0 : endereco.Bairro.Codigo);
            _sqlcmd.Append(", '" + EscapeTexto(endereco.Logradouro) + "', " + short.Parse(endereco.TipoEndereco.Id.ToString()).ToString() + ")");

            // The insert must run before ObtenhaUltimoCodigo, because the key is read from the
            // sequence that this insert advances.
            ObtenhaComando(_sqlcmd.ToString()).Execute();

            // The new code is read back as the current value of the table's sequence in this
            // connection, so a row inserted by another connection in between does not change it.
            endereco.Codigo = ObtenhaUltimoCodigo();

            return endereco;
        }

        /// <summary>
        /// Rewrites every column of the row whose codigo equals endereco.Codigo and returns the
        /// same instance. The null, escaping and short.Parse rules of SalvarEndereco apply here
        /// too. The result of Execute is not inspected, so when no row matches Codigo the table is
        /// left unchanged and the object is still returned.
        /// </summary>
        public IEndereco AlterarEndereco(IEndereco endereco)
        {
            // This guard only returns for a null address; a non-null address always goes on to
            // the update.
            if (endereco == null)
                return endereco;

            StringBuilder _sqlcmd = new StringBuilder();
            _sqlcmd.Append("UPDATE endereco SET cep = '" + EscapeTexto(endereco.CEP));
            _sqlcmd.Append("', numero = " + endereco.Numero.ToString());
            _sqlcmd.Append(", complemento = '" + EscapeTexto(endereco.Complemento));
            _sqlcmd.Append("', codigobairro = " + (endereco.Bairro == null ? 0 : endereco.Bairro.Codigo));
            _sqlcmd.Append(", logradouro = " + "'" + EscapeTexto(endereco.Logradouro));
            _sqlcmd.Append("', tipo = " + short.Parse(endereco.TipoEndereco.Id.ToString()).ToString());
            _sqlcmd.Append(" WHERE codigo = " + endereco.Codigo.ToString());

            ObtenhaComando(_sqlcmd.ToString()).Execute();

            return endereco;
        }

        /// <summary>
        /// Expects at least three arguments: args[0] is the search value, args[1] is the filter
        /// kind (compared by its text against EFiltrosPesquisa names), and args[2] is an IBairro or
        /// null. Fewer arguments throw IndexOutOfRangeException, and a non-null args[2] that is not
        /// an IBairro throws InvalidCastException.
        /// </summary>
        public IList<IEndereco> ObtenhaEnderecos(params object[] args)
        {
            IList<IEndereco> lista = new List<IEndereco>();

            long codigo = 0;
            // Only the Codigo filter sets codigo; if args[0] does not parse, codigo stays 0 and no
            // code condition is added.
            if (args[1].ToString().Equals(EFiltrosPesquisa.Codigo.ToString()))
                long.TryParse(args[0].ToString(), out codigo);
            // With any filter other than Logradouro the pattern is empty, and LIKE '%%' keeps
            // every row whose logradouro is not NULL. Example: args ("15", Codigo, null) gives
            // WHERE e.logradouro LIKE '%%' AND e.codigo = 15.
            string logradouro = args[1].ToString().Equals(EFiltrosPesquisa.Logradouro.ToString()) ? args[0].ToString() : string.Empty;
            
            IBairro bairro = (IBairro)args[2];

            #region SQL

            StringBuilder _sqlcmd = new StringBuilder();
            _sqlcmd.Append("SELECT e.codigo AS codend, e.cep AS cepend, e.numero AS numend, ");
            _sqlcmd.Append("complemento AS comend, e.logradouro AS logend, e.tipo AS tipend, ");
            _sqlcmd.Append("b.codigo AS codbai, b.descricao AS nombai, ");
            _sqlcmd.Append("c.codigo AS codcid, c.descricao AS nomcid, ");
            _sqlcmd.Append("uf.codigo AS coduf, uf.descricao AS nomuf, uf.sigla AS siguf, ");
            _sqlcmd.Append("p.codigo AS codpais, p.descricao AS nompais ");
            // Inner joins drop any address whose bairro, cidade, estado or pais row is missing.
            // This includes an address saved with codigobairro 0 from a null Bairro, unless a
            // bairro with codigo 0 exists.
            _sqlcmd.Append("FROM endereco e INNER JOIN bairro b ON e.codigobairro = b.codigo ");
            _sqlcmd.Append("INNER JOIN cidade c ON b.codigocidade = c.codigo ");
            _sqlcmd.Append("INNER JOIN estado uf ON c.codigoestado = uf.codigo ");
            _sqlcmd.Append("INNER JOIN pais p ON uf.codigopais = p.codigo ");
            _sqlcmd.Append("WHERE e.logradouro LIKE '%" + EscapeTexto(logradouro) + "%'");

            if (codigo != 0)
            {
                _sqlcmd.Append(" AND e.codigo = " + codigo.ToString());
            }

            if (bairro != null)
            {
                _sqlcmd.Append(" AND b.codigo = " + bairro.Codigo.ToString());
            }
            #endregion

            // Each row becomes a full object tree through ObtenhaBMOEndereco, and the using block
            // disposes the cursor after the loop. No ORDER BY is added, so the list follows the
            // database's row order.
            using (ICursor dr = this.ObtenhaComando(_sqlcmd.ToString()).ObtenhaCursor())
            {
                while (dr.Proximo())
                {                    
                    IEndereco bmoEndereco = ObtenhaBMOEndereco(dr);
                    lista.Add(bmoEndereco);
                }
            }            
            return lista;
        }

        /// <summary>
        /// Returns every country sorted by descricao, using the codpais and nompais aliases that
        /// ObtenhaBMOPais reads.
        /// </summary>
        public IList<IPais> ObtenhaPaises()
        {
            IList<IPais> lista = new List<IPais>();

            StringBuilder _sqlcmd = new StringBuilder();
            _sqlcmd.Append("SELECT codigo AS codpais, descricao AS nompais FROM pais ORDER BY descricao");

            using (ICursor dr = this.ObtenhaComando(_sqlcmd.ToString()).ObtenhaCursor())
            {
                while (dr.Proximo())
                {
                    IPais bmoPais = ObtenhaBMOPais(dr);
                    lista.Add(bmoPais);
                }
            }            

            return lista;
        }

        /// <summary>
        /// With no argument, or a null first argument, every state is listed; otherwise only the
        /// states of that country are. Both branches order by the nomuf alias, and each state
        /// carries its country built from the joined columns.
        /// </summary>
        public IList<IEstado> ObtenhaEstados(params IPais[] args)
        {
            IPais pais = args.Count() > 0 ? args[0] : null;
            IList<IEstado> lista = new List<IEstado>();

            StringBuilder _sqlcmd = new StringBuilder();
            _sqlcmd.Append("SELECT uf.codigo AS coduf, uf.descricao AS nomuf, uf.sigla AS siguf, ");
            _sqlcmd.Append("p.codigo AS codpais, p.descricao AS nompais ");
            _sqlcmd.Append("FROM estado uf INNER JOIN pais p ON uf.codigopais = p.codigo");

            if (pais != null)
            {
                _sqlcmd.Append(" WHERE p.codigo = " + pais.Codigo.ToString());
                _sqlcmd.Append(" ORDER BY nomuf");
            }
            else
                _sqlcmd.Append(" ORDER BY nomuf");

            using (ICursor dr = this.ObtenhaComando(_sqlcmd.ToString()).ObtenhaCursor())
            {
                while (dr.Proximo())
                {
                    IEstado bmoEstado = ObtenhaBMOEstado(dr);
                    lista.Add(bmoEstado);
                }
            }            
            return lista;
        }

        /// <summary>
        /// As in ObtenhaEstados, an empty or null first argument lists all cities. The query has no
        /// bairro columns, so rows are mapped with ObtenhaBMOCidade, which starts at the cidade
        /// level.
        /// </summary>
        public IList<ICidade> ObtenhaCidades(params IEstado[] args)
        {
            IEstado estado = args.Count() > 0 ? args[0] : null;
            IList<ICidade> lista = new List<ICidade>();

            StringBuilder _sqlcmd = new StringBuilder();
            _sqlcmd.Append("SELECT c.codigo as codcid, c.descricao as nomcid, ");
            _sqlcmd.Append("uf.codigo AS coduf, uf.descricao AS nomuf, uf.sigla AS siguf, ");
            _sqlcmd.Append("p.codigo AS codpais, p.descricao AS nompais ");
            _sqlcmd.Append("FROM cidade c INNER JOIN estado uf ON c.codigoestado = uf.codigo ");
            _sqlcmd.Append("INNER JOIN pais p ON uf.codigopais = p.codigo");

            if (estado != null)
            {   
                _sqlcmd.Append(" WHERE uf.codigo = " + estado.Codigo.ToString());
                _sqlcmd.Append(" ORDER BY nomcid");
            }
            else
                _sqlcmd.Append(" ORDER BY nomcid");
            
            using (ICursor dr = this.ObtenhaComando(_sqlcmd.ToString()).ObtenhaCursor())
            {
                while (dr.Proximo())
                {
                    ICidade bmoCidade = ObtenhaBMOCidade(dr);
                    lista.Add(bmoCidade);
                }
            }            
            return lista;
        }

        /// <summary>
        /// Uses the same argument layout as ObtenhaEnderecos (value, filter kind, parent) but
        /// requires a city: if args[2] is null or not an ICidade, the empty list is returned
        /// without querying. Here args[1] is matched with Equals against the boxed
        /// EFiltrosPesquisa.Codigo value rather than by text, so a string "Codigo" goes to the
        /// description branch.
        /// </summary>
        public IList<IBairro> ObtenhaBairros(params object[] args)
        {
            ICidade cidade = args[2] as ICidade;
            
            IList<IBairro> lista = new List<IBairro>();

            StringBuilder _sqlcmd = new StringBuilder();
            _sqlcmd.Append("SELECT b.codigo AS codbai, b.descricao AS nombai, ");
            _sqlcmd.Append("c.codigo AS codcid, c.descricao AS nomcid, ");
            _sqlcmd.Append("uf.codigo AS coduf, uf.descricao AS nomuf, uf.sigla AS siguf, ");
            _sqlcmd.Append("p.codigo AS codpais, p.descricao AS nompais ");
            _sqlcmd.Append("FROM bairro b INNER JOIN cidade c ON b.codigocidade = c.codigo ");
            _sqlcmd.Append("INNER JOIN estado uf ON c.codigoestado = uf.codigo ");
            _sqlcmd.Append("INNER JOIN pais p ON uf.codigopais = p.codigo");

            if (cidade == null)
                return lista;
            

            if (args[1].Equals(EFiltrosPesquisa.Codigo))
            {
                long codigo;
                
                // A value that does not parse leaves codigo at 0, so the query then asks for
                // b.codigo = 0.
                long.TryParse(args[0].ToString(), out codigo);

                _sqlcmd.Append(" WHERE c.codigo = " + cidade.Codigo.ToString());
                _sqlcmd.Append(" AND b.codigo = " + codigo.ToString());
                _sqlcmd.Append(" ORDER BY nombai");
            }
            else
            {
                // Example: args ("Centro", a non-Codigo filter, city 3) gives WHERE c.codigo = 3
                // AND b.descricao LIKE '%Centro%' ORDER BY nombai.
                string descricao = args[0].ToString();

                _sqlcmd.Append(" WHERE c.codigo = " + cidade.Codigo.ToString());
                _sqlcmd.Append(" AND b.descricao LIKE '%" + EscapeTexto(descricao) + "%'");
                _sqlcmd.Append(" ORDER BY nombai");
            }

            using (ICursor dr = this.ObtenhaComando(_sqlcmd.ToString()).ObtenhaCursor())
            {
                while (dr.Proximo())
                {
                    IBairro bmoBairro = ObtenhaBMOBairro(dr);
                    lista.Add(bmoBairro);
                }
            }
            
            return lista;
        }

        /// <summary>
        /// Looks up by endereco.Codigo alone and returns a new object built from the first row, not
        /// the argument instance. It returns null when no row joins through to a country.
        /// </summary>
        public IEndereco ObtenhaEndereco(IEndereco endereco)
        {
            #region SQL
            StringBuilder _sqlcmd = new StringBuilder();
            _sqlcmd.Append("SELECT e.codigo AS codend, e.cep AS cepend, e.numero AS numend, ");
            _sqlcmd.Append("complemento AS comend, e.logradouro AS logend, e.tipo AS tipend, ");
            _sqlcmd.Append("b.codigo AS codbai, b.descricao AS nombai, ");
            _sqlcmd.Append("c.codigo AS codcid, c.descricao AS nomcid, ");
            _sqlcmd.Append("uf.codigo AS coduf, uf.descricao AS nomuf, uf.sigla AS siguf, ");
            _sqlcmd.Append("p.codigo AS codpais, p.descricao AS nompais ");
            _sqlcmd.Append("FROM endereco e INNER JOIN bairro b ON e.codigobairro = b.codigo ");
            _sqlcmd.Append("INNER JOIN cidade c ON b.codigocidade = c.codigo ");
            _sqlcmd.Append("INNER JOIN estado uf ON c.codigoestado = uf.codigo ");
            _sqlcmd.Append("INNER JOIN pais p ON uf.codigopais = p.codigo ");
            _sqlcmd.Append("WHERE e.codigo = " + endereco.Codigo.ToString());
            #endregion

            // Returning from inside the using block still disposes the cursor.
            using (ICursor dr = this.ObtenhaComando(_sqlcmd.ToString()).ObtenhaCursor())
            {
                if (dr.Proximo())
                {
                    return ObtenhaBMOEndereco(dr);
                }
            }            

            return null;
        }

        /// <summary>
        /// Follows the same lookup pattern for a neighbourhood by Codigo, returning it with its
        /// city, state and country, or null when no row matches.
        /// </summary>
        public IBairro ObtenhaBairro(IBairro bairro)
        {
            #region SQL
            StringBuilder _sqlcmd = new StringBuilder();
            _sqlcmd.Append("SELECT b.codigo AS codbai, b.descricao AS nombai, ");
            _sqlcmd.Append("c.codigo AS codcid, c.descricao AS nomcid, ");
            _sqlcmd.Append("uf.codigo AS coduf, uf.descricao AS nomuf, uf.sigla AS siguf, ");
            _sqlcmd.Append("p.codigo AS codpais, p.descricao AS nompais ");
            _sqlcmd.Append("FROM bairro b INNER JOIN cidade c ON b.codigocidade = c.codigo ");
            _sqlcmd.Append("INNER JOIN estado uf ON c.codigoestado = uf.codigo ");
            _sqlcmd.Append("INNER JOIN pais p ON uf.codigopais = p.codigo ");
            _sqlcmd.Append("WHERE b.codigo = " + bairro.Codigo.ToString());
            #endregion

            using (ICursor dr = this.ObtenhaComando(_sqlcmd.ToString()).ObtenhaCursor())
            {
                if (dr.Proximo())
                {
                    return ObtenhaBMOBairro(dr);
                }
            }            

            return null;
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example,
        /// a'b becomes a''b. Null stays null, and the callers' concatenation turns it into an empty
        /// literal.
        /// </summary>
        private static string EscapeTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Reads numend first as text, so an empty value maps to 0 instead of being read as an
        /// integer. The short read from tipend is resolved through
        /// EnumeradorAbstrato&lt;ETipoEndereco&gt;.ObtenhaItem, matching the short value written by
        /// SalvarEndereco and AlterarEndereco.
        /// </summary>
        private IEndereco ObtenhaBMOEndereco(ICursor dr)
        {
            IEndereco bmoEndereco = CriadorConceitosPessoa.CrieEndereco();

            bmoEndereco.Codigo = dr.ObtenhaLongo("codend");
            bmoEndereco.CEP = dr.ObtenhaString("cepend");
            bmoEndereco.Numero = dr.ObtenhaString("numend") != string.Empty ? dr.ObtenhaInteiro("numend") : 0;
            bmoEndereco.Complemento = dr.ObtenhaString("comend");
            bmoEndereco.Logradouro = dr.ObtenhaString("logend");            
            bmoEndereco.TipoEndereco = EnumeradorAbstrato<ETipoEndereco>.ObtenhaItem(dr.ObtenhaShort("tipend"));
            // The bairro, and through it the city, state and country, come from the same row, so
            // the SELECT must contain every alias group.
            bmoEndereco.Bairro = ObtenhaBMOBairro(dr);

            return bmoEndereco;
        }

        private IBairro ObtenhaBMOBairro(ICursor dr)
        {
            IBairro bmoBairro = CriadorConceitosPessoa.CrieBairro();

            bmoBairro.Codigo = dr.ObtenhaLongo("codbai");
            bmoBairro.Descricao = dr.ObtenhaString("nombai");
            bmoBairro.Cidade = ObtenhaBMOCidade(dr); ;

            return bmoBairro;
        }

        private ICidade ObtenhaBMOCidade(ICursor dr)
        {
            ICidade bmoCidade = CriadorConceitosPessoa.CrieCidade();

            bmoCidade.Codigo = dr.ObtenhaLongo("codcid");
            bmoCidade.Nome = dr.ObtenhaString("nomcid");
            bmoCidade.Estado = ObtenhaBMOEstado(dr);

            return bmoCidade;
        }

        private IEstado ObtenhaBMOEstado(ICursor dr)
        {
            IEstado bmoEstado = CriadorConceitosPessoa.CrieEstado();

            bmoEstado.Codigo = dr.ObtenhaLongo("coduf");
            bmoEstado.Descricao = dr.ObtenhaString("nomuf");
            bmoEstado.Sigla = dr.ObtenhaString("siguf");
            bmoEstado.Pais = ObtenhaBMOPais(dr);

            return bmoEstado;
        }

        /// <summary>
        /// This is the top of the chain and reads only codpais and nompais, which is why
        /// ObtenhaPaises can map its two-column query with it.
        /// </summary>
        private IPais ObtenhaBMOPais(ICursor dr)
        {
            IPais bmoPais = CriadorConceitosPessoa.CriePais();

            bmoPais.Codigo = dr.ObtenhaLongo("codpais");
            bmoPais.Descricao = dr.ObtenhaString("nompais");

            return bmoPais;
        }

        /// <summary>
        /// pg_get_serial_sequence finds the PostgreSQL sequence behind endereco.codigo, and currval
        /// reads its value. PostgreSQL raises an error for currval when nextval has not yet run for
        /// that sequence in the session, so this only works after the insert.
        /// </summary>
        private long ObtenhaUltimoCodigo()
        {
            string _sqlcmd = "SELECT currval(pg_get_serial_sequence('endereco', 'codigo')) AS maxcod";            

            using(ICursor dr = this.ObtenhaComando(_sqlcmd).ObtenhaCursor())
            {
                if (dr.Proximo())
                {
                    return dr.ObtenhaLongo("maxcod");
                }
            }            

            // Reached only if the query returns no row.
            return 0;
        }
        #endregion
    }
}
