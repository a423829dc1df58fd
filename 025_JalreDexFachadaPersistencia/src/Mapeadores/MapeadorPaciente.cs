#region Diretivas de Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Excecoes;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using JalreDex.FachadaPersistencia.Mapeadores.Interfaces;
using JalreDex.PrototipoCriador.Criadores.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.FachadaPersistencia.Mapeadores.Criadores;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

#endregion

namespace JalreDex.FachadaPersistencia.Mapeadores
{
    /// <summary>
    /// Pattern Mapper.
    /// </summary>
    public class MapeadorPaciente : MapeadorAbstrato, IMapeadorPaciente
    {

        #region - Métodos Protegidos -

        /// <summary>
        /// Caso necessite efetuar alguma operação de início, necessit de sobrescrever 
        /// este método, realize suas operações normalmente.
        /// </summary>
        protected override void iniciar()
        {

        }

        #endregion

        #region - Métodos IMapeadorPaciente -

        /// <summary> 
        /// Salvar Paciente.
        /// </summary>
        /// <param name="paciente">objeto do tipo IPaciente.</param> 
        /// <returns>Paciente salvo.</returns> 
        public IPaciente Salvar(IPaciente paciente)
        {
            // The person must be saved first because the paciente row stores
            // paciente.Pessoa.Codigo, which SalvarPessoa replaces with the stored person's code
            // when it is newly inserted.
            SalvarPessoa(paciente);

            string sql = "INSERT INTO paciente (codigopessoa) values (" + paciente.Pessoa.Codigo + ")";
            this.ObtenhaComando(sql).Execute();
            // The new code is taken as the highest codigo among the paciente rows of this person,
            // so inserts for other persons do not affect the code assigned here.
            paciente.Codigo = this.ObtenhaUltimoCodigoPessoa(paciente.Pessoa.Codigo);

            // Runs after Codigo is set because attribute rows are keyed by the patient code; each
            // attribute row uses atp.Paciente.Codigo, so those references must point at this
            // patient.
            this.SalvarAtributosPaciente(paciente);

            return paciente;
        }

        /// <summary> 
        /// Consulta um paciente.
        /// </summary>
        /// <param name="paciente">objeto do tipo IPaciente.</param> 
        /// <returns>Paciente Consultado.</returns> 
        public IPaciente Consultar(IPaciente paciente)
        {
            return this.Consultar(paciente.Codigo);
        }

        /// <summary> 
        /// Consulta um paciente.
        /// </summary>
        /// <param name="codPaciente">Codigo do paciente.</param> 
        /// <returns>Paciente Consultado.</returns> 
        public IPaciente Consultar(long codPaciente)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT codigo, codigopessoa FROM paciente ");
            sql.Append("WHERE codigo = " + codPaciente);

            using (ICursor cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor())
            if (cursor.Proximo())
            {
                // Each loaded patient triggers further queries for the person, its attributes and
                // each attribute's values, so one result row costs several round trips.
                return this.ObtenhaBMO(cursor);
            }

            return null;
        }

        /// <summary>
        /// Obtém os pacientes do BD.
        /// </summary>
        /// <param name="Nome">Início do nome do paciente</param>
        /// <returns>Pacientes consultados</returns>
        public IList<IPaciente> Consultar(string Nome)
        {
            IList<IPaciente> pacientes = new List<IPaciente>();
            StringBuilder sql = new StringBuilder();

            sql.Append("SELECT pa.codigo, pa.codigopessoa FROM paciente pa ");
            sql.Append("INNER JOIN pessoa p ON p.codigo = pa.codigopessoa ");
            // Matches names starting with the given text; for example "Ana" becomes LIKE 'Ana%'.
            // Quotes are doubled so a name like O'Neil stays inside the literal. A null name
            // yields LIKE '%', which matches every name.
            sql.Append("WHERE p.nome LIKE '" + EscapeTexto(Nome) + "%'");

            using (ICursor cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor())
            while (cursor.Proximo())
            {
                IPaciente paciente = this.ObtenhaBMO(cursor);
                pacientes.Add(paciente);
            }

            return pacientes;
        }

        /// <summary> 
        /// Alterar Paciente.
        /// </summary>
        /// <param name="paciente">objeto do tipo IPaciente.</param> 
        public void Alterar(IPaciente paciente)
        {
            this.SalvarPessoa(paciente);

            StringBuilder sql = new StringBuilder();
            sql.Append("UPDATE paciente SET codigopessoa = " + paciente.Pessoa.Codigo);
            sql.Append(" WHERE codigo = " + paciente.Codigo);

            this.ObtenhaComando(sql.ToString()).Execute();
            this.SalvarAtributosPaciente(paciente);
        }

        /// <summary> 
        /// Excluir Paciente.
        /// </summary>
        /// <param name="paciente">objeto do tipo IPaciente.</param> 
        /// <returns>Paciente Excluido ou não.</returns> 
        public bool Excluir(IPaciente paciente)
        {
            // Deletion is refused, returning false, while any prescription or attribute row
            // references the patient; callers must clear attributes first, for example by saving
            // with an empty Atributos list.
            if (ExisteAssociacao(paciente))
                return false;

            // Only the paciente row is removed; the linked person record stays.
            string sql = "DELETE FROM paciente WHERE codigo = " + paciente.Codigo;
            this.ObtenhaComando(sql).Execute();

            return true;
        }

        /// <summary>
        /// Obter Pacientes.
        /// </summary>
        /// <param name="args">Lista de Argumentos.</param>
        /// <returns>Pacientes.</returns>
        public IList<IPaciente> ObtenhaPacientes(params object[] args)
        {
            IList<IPaciente> pacientes = new List<IPaciente>();
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT pa.codigo, pa.codigopessoa FROM paciente pa");

            // args[0] holds the search value and args[1] the filter; at least two arguments are
            // required. Any filter other than Codigo is treated as a name prefix search.
            if (args[1].Equals(EFiltrosPesquisa.Codigo))
            {
                // A value that does not parse leaves cod as 0, so the query searches for code 0
                // instead of failing.
                long cod; Int64.TryParse(args[0].ToString(), out cod);
                sql.Append(" WHERE pa.codigo = " + cod);

            }
            else
            {
                string nome = args[0].ToString();
                sql.Append(" INNER JOIN pessoa p ON p.codigo = pa.codigopessoa");
                sql.Append(" WHERE p.nome LIKE '" + EscapeTexto(nome) + "%'");
            }

            // Uses a disconnected cursor with 100 as its argument, unlike the other queries, which
            // read through a connected cursor.
            using (ICursor cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursorDesconectado(100))
            while (cursor.Proximo())
            {
                IPaciente paciente = this.ObtenhaBMO(cursor);
                pacientes.Add(paciente);
            }

            return pacientes;
        }

        /// <summary>
        /// Obter Paciente.
        /// </summary>
        /// <param name="Paciente">Param do Tipo IPaciente.</param>
        /// <returns>Paciente.</returns>
        public IPaciente ObtenhaPaciente(IPaciente Paciente)
        {
            return this.Consultar(Paciente);
        }

        #endregion

        #region - Métodos Privados -

        /// <summary> 
        /// Salvar.
        /// </summary> 
        /// <param name="paciente">objeto do tipo IPaciente.</param> 
        private void SalvarPessoa(IPaciente paciente)
        {
            IFachadaPessoa FachadaPessoa = CriadorFachadaPessoa.CrieFachadaPessoa();
            IPessoa oPessoa = FachadaPessoa.ObtenhaPessoa(paciente.Pessoa.Codigo);

            // A missing person, or one whose code is 0, is treated as new and inserted; any other
            // is updated. The result replaces paciente.Pessoa so its code is current.
            if (oPessoa == null || oPessoa.Codigo == 0)
                paciente.Pessoa = FachadaPessoa.SalvarPessoa(paciente.Pessoa);

            else
                paciente.Pessoa = FachadaPessoa.AlterarPessoa(paciente.Pessoa);
        }

        /// <summary> 
        /// Obtem os atributos de um Paciente do BD.
        /// </summary> 
        /// <param name="paciente">Paciente.</param> 
        /// <returns>Atributos do Paciente.</returns> 
        private IList<IAtributoPaciente> ObtenhaBMOAtributosPaciente(IPaciente paciente)
        {
            IList<IAtributoPaciente> atributos = new List<IAtributoPaciente>();
            StringBuilder sql = new StringBuilder();

            sql.Append("SELECT codigoatributo, codigopaciente FROM atributopaciente ");
            sql.Append("WHERE codigopaciente = " + paciente.Codigo);

            using (ICursor cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor())
            while (cursor.Proximo())
            {
                IAtributoPaciente ap = CriadorAtributosPaciente.CrieAtributoPaciente();

                ap.Atributo = ObtenhaAtributo(cursor.ObtenhaLongo("codigoatributo"));
                ap.Paciente = paciente;
                // Values are loaded per attribute by patient and attribute code, so each attribute
                // gets only its own values.
                ap.Valores = ObtenhaBMOValoresAtributo(paciente, ap.Atributo);
                atributos.Add(ap);
            }

            return atributos;
        }

        /// <summary> 
        /// Obtem um Paciente do BD.
        /// </summary> 
        /// <param name="cursor">Cursor de posição atual na tabela paciente.</param> 
        /// <returns>Paciente.</returns> 
        private IPaciente ObtenhaBMO(ICursor cursor)
        {
            IPaciente paciente = CriadorPapeisPessoa.CriePaciente();

            paciente.Codigo = cursor.ObtenhaLongo("codigo");
            paciente.Pessoa = ObtenhaPessoa(cursor.ObtenhaLongo("codigopessoa"));
            paciente.Atributos = this.ObtenhaBMOAtributosPaciente(paciente);

            return paciente;
        }

        /// <summary>
        /// Obtêm Atributo.
        /// </summary>
        /// <param name="codigo">Codigo do Atributo.</param>
        /// <returns>Atributo.</returns>
        private IAtributo ObtenhaAtributo(long codigo)
        {
            return CriadorMapeadoresReceituarioOptico.CrieMapeadorAtributo().ConsultaAtributo(codigo);
        }

        /// <summary>
        /// Obtêm Pessoa.
        /// </summary>
        /// <param name="codigo">Codigo da Pessoa.</param>
        /// <returns>Pessoa.</returns>
        private IPessoa ObtenhaPessoa(long codigo)
        {
            return CriadorFachadaPessoa.CrieFachadaPessoa().ObtenhaPessoa(codigo);
        }

        /// <summary>
        /// Obtêm Valor Atributo.
        /// </summary>
        /// <param name="paciente">Objeto Paciente.</param>
        /// <param name="atributo">Objeto Atributo.</param>
        /// <returns>Valor Atributo.</returns>
        private IList<IValorAtributo> ObtenhaBMOValoresAtributo(IPaciente paciente, IAtributo atributo)
        {
            IList<IValorAtributo> valores = new List<IValorAtributo>();
            StringBuilder sql = new StringBuilder();

            sql.Append("SELECT va.codigo, va.valor, va.codigopaciente, va.codigoatributo ");
            // The join to atributopaciente limits results to values whose attribute is still
            // linked to the patient.
            sql.Append("FROM atributopaciente ap INNER JOIN valoratributo va ON va.codigopaciente = ap.codigopaciente ");
            sql.Append("AND va.codigoatributo = ap.codigoatributo ");
            sql.Append("WHERE va.codigopaciente = " + paciente.Codigo);
            sql.Append(" AND va.codigoatributo = " + atributo.Codigo);

            using (ICursor cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor())
            while (cursor.Proximo())
            {
                IValorAtributo va = CriadorAtributosPaciente.CrieValorAtributo();

                va.Codigo = cursor.ObtenhaLongo("codigo");
                va.Valor = cursor.ObtenhaString("valor");
                va.Paciente = paciente;
                va.Atributo = atributo;

                valores.Add(va);
            }

            return valores;
        }

        /// <summary> 
        /// Verifica se existe uma associação do paciente com outra entidade.
        /// </summary> 
        /// <param name="paciente">Paciente.</param>
        /// <returns>bool.</returns> 
        private bool ExisteAssociacao(IPaciente paciente)
        {
            if (ExisteAssociacaoPrescricao(paciente) || ExisteAssociacaoAtributoPaciente(paciente))
                return true;
            else
                return false;
        }

        /// <summary> 
        /// Verifica se existe uma associação do paciente com uma receita.
        /// </summary> 
        /// <param name="paciente">Paciente.</param>
        /// <returns>bool.</returns> 
        private bool ExisteAssociacaoPrescricao(IPaciente paciente)
        {
            string sql = "SELECT COUNT(codigopaciente) AS count FROM receita WHERE codigopaciente = " + paciente.Codigo;

            using (ICursor cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor())
            if (cursor.Proximo())
            {
                // COUNT always returns one row, so the false fallback below is reached only if the
                // cursor yields nothing.
                return cursor.ObtenhaLongo("count") > 0 ? true : false;
            }

            return false;
        }

        /// <summary> 
        /// Verifica se existe uma associação do paciente com um atributo.
        /// </summary> 
        /// <param name="paciente">Paciente.</param>
        /// <returns>bool.</returns> 
        private bool ExisteAssociacaoAtributoPaciente(IPaciente paciente)
        {
            string sql = "SELECT COUNT(codigopaciente) AS count FROM atributopaciente WHERE codigopaciente = " + paciente.Codigo;

            using (ICursor cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor())
            if (cursor.Proximo())
            {
                return cursor.ObtenhaLongo("count") > 0 ? true : false;
            }

            return false;
        }

        /// <summary>
        /// Salvar Atributo.
        /// </summary>
        /// <param name="paciente">Objeto do tipo IPaciente.</param>
        private void SalvarAtributosPaciente(IPaciente paciente)
        {
            if (paciente.Atributos == null)
                return;

            // Values are deleted before the attributepaciente rows and everything is reinserted,
            // so saving always replaces the whole attribute set; a null Atributos list leaves
            // stored attributes untouched, while an empty list removes them all.
            StringBuilder sqlV = new StringBuilder("DELETE FROM valoratributo WHERE codigopaciente = " + paciente.Codigo);
            this.ObtenhaComando(sqlV.ToString()).Execute();

            sqlV = new StringBuilder("DELETE FROM atributopaciente WHERE codigopaciente = " + paciente.Codigo);
            this.ObtenhaComando(sqlV.ToString()).Execute();

            foreach (IAtributoPaciente atp in paciente.Atributos)
            {
                // Duplicate attributes in the list produce duplicate rows here, and values are
                // written once per list entry, so a duplicated attribute also duplicates its
                // values.
                sqlV = new StringBuilder(string.Format("INSERT INTO atributopaciente (codigoatributo, codigopaciente) VALUES ({0}, {1})", atp.Atributo.Codigo, atp.Paciente.Codigo));
                this.ObtenhaComando(sqlV.ToString()).Execute();

                // A null Valores keeps the attribute row but stores no values for it.
                if (atp.Valores == null)
                    continue;

                foreach (IValorAtributo va in atp.Valores)
                {
                    // The value is embedded as a quoted literal, so single quotes are doubled; a
                    // null value becomes an empty string by string.Format, giving ''.
                    sqlV = new StringBuilder(string.Format("INSERT INTO valoratributo (codigoatributo, codigopaciente, valor) VALUES ({0}, {1}, '{2}')", atp.Atributo.Codigo, atp.Paciente.Codigo, EscapeTexto(va.Valor)));
                    this.ObtenhaComando(sqlV.ToString()).Execute();
                }
            }
        }

        /// <summary> 
        /// Obtem o último código identity gerado.
        /// </summary> 
        /// <returns>Long Paciente.</returns> 
        private long ObtenhaUltimoCodigo()
        {
            string sql = "SELECT MAX(codigo) AS maxcod FROM paciente";

            using (ICursor cursor = this.ObtenhaComando(sql).ObtenhaCursor())
            if (cursor.Proximo())
            {
                // On an empty table MAX returns NULL; what ObtenhaLongo returns then depends on
                // the cursor.
                return cursor.ObtenhaLongo("maxcod");
            }

            return 0;
        }

        /// <summary> 
        /// Obtem o último código de paciente gerado para uma pessoa.
        /// </summary> 
        /// <param name="codigoPessoa">Codigo da Pessoa.</param>
        /// <returns>Long Paciente.</returns> 
        private long ObtenhaUltimoCodigoPessoa(long codigoPessoa)
        {
            string sql = "SELECT MAX(codigo) AS maxcod FROM paciente WHERE codigopessoa = " + codigoPessoa;

            using (ICursor cursor = this.ObtenhaComando(sql).ObtenhaCursor())
            if (cursor.Proximo())
            {
                return cursor.ObtenhaLongo("maxcod");
            }

            return 0;
        }

        /// <summary>
        /// Escapa as aspas simples de um texto usado em literal SQL.
        /// </summary>
        /// <param name="valor">Texto.</param>
        /// <returns>Texto escapado.</returns>
        private static string EscapeTexto(string valor)
        {
            // Only single quotes are doubled; null passes through as null.
            return valor == null ? null : valor.Replace("'", "''");
        }

        #endregion

    }
}
