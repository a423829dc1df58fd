/*
 * Persists prescribers in the medico table, their person data through the person facade, and their
 * clinic links in clinicamedico. Salvar and Alterar first save or update the linked person so its
 * code exists, then write the medico row, then rewrite the clinic links. Excluir refuses when a
 * receita references the prescriber; otherwise it removes the links before the row. Reads map rows
 * through ObtenhaBMO, which fetches the person and, unless UsarLazyLoad is set, the clinics
 * through the clinic mapper. ObtenhaPrescritors turns an argument pair into one of three filtered
 * queries and sets UsarLazyLoad before mapping.
 */
#region Diretivas

using System;
using System.Collections.Generic;
using System.Text;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using JalreDex.FachadaPersistencia.Mapeadores.Criadores;
using JalreDex.FachadaPersistencia.Mapeadores.Interfaces;
using JalreDex.PrototipoCriador.Criadores.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

#endregion

namespace JalreDex.FachadaPersistencia.Mapeadores
{
    public class MapeadorPrescritor : MapeadorAbstrato, IMapeadorPrescritor
    {
        protected override void iniciar()
        {
        }

        /// <summary>
        /// SalvarPessoa must run first, because the insert embeds Prescritor.Pessoa.Codigo, and for
        /// a new person that code is only known after the facade saves it.
        /// </summary>
        public IPrescritor Salvar(IPrescritor Prescritor)
        {
            SalvarPessoa(Prescritor);

            var sql = new StringBuilder();
            sql.Append("INSERT INTO medico (codigopessoa, registro, especialidade, estabelescimento) values (");
            sql.Append(Prescritor.Pessoa.Codigo.ToString() + ", '" + TrateAspas(Prescritor.RegOrgao) + "', '");
            sql.Append(TrateAspas(Prescritor.Especialidade) + "', '" + TrateAspas(Prescritor.Estabeleciemnto) + "')");

            ObtenhaComando(sql.ToString()).Execute(true);

            // The new code is read as MAX(codigo). It must be assigned before
            // AtualizarClinicasPrescritor, whose statements use it.
            Prescritor.Codigo = ObtenhaUltimoCodigo();

            AtualizarClinicasPrescritor(Prescritor);

            return Prescritor;
        }

        /// <summary>
        /// Returns null when no medico row has the code. A found row is mapped with its clinics
        /// unless UsarLazyLoad is set.
        /// </summary>
        public IPrescritor Consultar(long codPrescritor)
        {
            var sql = new StringBuilder();
            sql.Append("SELECT codigo, codigopessoa, registro, especialidade, estabelescimento ");
            sql.Append("FROM medico ");
            sql.Append("WHERE codigo = " + codPrescritor.ToString());

            using (ICursor dr = ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                IPrescritor ret = null;
                if (dr.Proximo())
                {
                    ret = ObtenhaBMO(dr);
                    return ret;
                }

                return ret;
            }
        }

        public IPrescritor Consultar(IPrescritor medico)
        {
            return Consultar(medico.Codigo);
        }

        /// <summary>
        /// Follows the same order as Salvar: the person is saved or updated first, the row is
        /// rewritten by code, and then the clinic links are replaced from Prescritor.Clinicas.
        /// </summary>
        public IPrescritor Alterar(IPrescritor Prescritor)
        {
            SalvarPessoa(Prescritor);

            var sql = new StringBuilder();
            sql.Append("UPDATE medico SET codigopessoa = " + Prescritor.Pessoa.Codigo.ToString());
            sql.Append(", registro = '" + TrateAspas(Prescritor.RegOrgao) + "', especialidade = '" + TrateAspas(Prescritor.Especialidade));
            sql.Append("', estabelescimento = '" + TrateAspas(Prescritor.Estabeleciemnto) + "'");
            sql.Append(" WHERE codigo = " + Prescritor.Codigo.ToString());

            ObtenhaComando(sql.ToString()).Execute();

            AtualizarClinicasPrescritor(Prescritor);

            return Prescritor;
        }

        /// <summary>
        /// A prescriber referenced by any receita row is kept, and false is returned. Otherwise its
        /// clinicamedico links are removed before the medico row.
        /// </summary>
        public bool Excluir(IPrescritor Prescritor)
        {
            if (ExisteAssociacao(Prescritor)) return false;

            ExcluirClinicasPrescritor(Prescritor);

            string sql = "DELETE FROM medico WHERE codigo = " + Prescritor.Codigo.ToString();
            ObtenhaComando(sql).Execute();

            return true;
        }

        /// <summary>
        /// args[0] is the search value and args[1] selects the filter. Fewer than two arguments
        /// throw IndexOutOfRangeException.
        /// </summary>
        public IList<IPrescritor> ObtenhaPrescritors(params object[] args)
        {
            IList<IPrescritor> meds = new List<IPrescritor>();

            var sql = new StringBuilder();
            sql.Append("SELECT m.codigo, m.codigopessoa, m.registro, m.especialidade, m.estabelescimento ");
            sql.Append("FROM medico m");

            if (args[1].Equals(EFiltrosPesquisa.Codigo))
            {
                long cod;
                // A value that does not parse leaves cod at 0, so the query then searches for
                // codigo = 0.
                long.TryParse(args[0].ToString(), out cod);
                sql.Append(" WHERE m.codigo = " + cod.ToString());
            }
            else if (args[1].Equals(EFiltrosPesquisa.Nome))
            {
                string nome = args[0].ToString();
                sql.Append(" INNER JOIN pessoa p ON p.codigo = m.codigopessoa");
                // Name and specialty searches match by prefix: "Ana" becomes LIKE 'Ana%'.
                sql.Append(" WHERE p.nome LIKE '" + TrateAspas(nome) + "%'");
            }
            else
            {
                string nome = args[0].ToString();
                sql.Append(" WHERE m.especialidade LIKE '" + TrateAspas(nome) + "%'");
            }

            using (ICursor dr = ObtenhaComando(sql.ToString()).ObtenhaCursorDesconectado(100))
            {
                // Set before mapping so that ObtenhaBMO skips the clinic query for each row.
                // Nothing in this class resets the flag, so later reads through the same instance
                // also skip clinics.
                UsarLazyLoad = true;
                while (dr.Proximo())
                {
                    IPrescritor medico = ObtenhaBMO(dr);
                    meds.Add(medico);
                }
            }

            return meds;
        }

        /// <summary>
        /// Looks the person up by code. When none is found, or its code is 0, the person is
        /// inserted; otherwise it is updated. In both cases the object the facade returns replaces
        /// medico.Pessoa.
        /// </summary>
        private void SalvarPessoa(IPrescritor medico)
        {
            IFachadaPessoa fPessoa = CriadorFachadaPessoa.CrieFachadaPessoa();
            IPessoa bPessoa = fPessoa.ObtenhaPessoa(medico.Pessoa.Codigo);

            if (bPessoa == null || bPessoa.Codigo == 0) medico.Pessoa = fPessoa.SalvarPessoa(medico.Pessoa);
            else medico.Pessoa = fPessoa.AlterarPessoa(medico.Pessoa);
        }

        /// <summary>
        /// Each row costs a person lookup through the facade and, without lazy loading, one clinic
        /// query as well.
        /// </summary>
        private IPrescritor ObtenhaBMO(ICursor dr)
        {
            IPrescritor ret = CriadorPapeisPessoa.CriePrescritor();

            ret.Codigo = dr.ObtenhaLongo("codigo");
            ret.Especialidade = dr.ObtenhaString("especialidade");
            ret.Estabeleciemnto = dr.ObtenhaString("estabelescimento");
            ret.RegOrgao = dr.ObtenhaString("registro");
            ret.Pessoa = ObtenhaPessoa(dr.ObtenhaLongo("codigopessoa"));
            if (!UsarLazyLoad) ret.Clinicas = GetMapeadorClinica().ObtenhaClinicas(ret);

            return ret;
        }

        private IPessoa ObtenhaPessoa(long codigo)
        {
            return CriadorFachadaPessoa.CrieFachadaPessoa().ObtenhaPessoa(codigo);
        }

        /// <summary>
        /// True when at least one receita row references this prescriber's code. If the cursor
        /// returns no row, the result is false.
        /// </summary>
        private bool ExisteAssociacao(IPrescritor medico)
        {
            string sql = "SELECT COUNT(codigomedico) AS count FROM receita ";
            sql += "WHERE codigomedico = " + medico.Codigo.ToString();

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
            string sql = "SELECT MAX(codigo) AS maxcod FROM medico";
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
        /// Removes every clinic link of this prescriber; Excluir runs it before deleting the medico
        /// row.
        /// </summary>
        private void ExcluirClinicasPrescritor(IPrescritor medico)
        {
            string sql = "DELETE FROM clinicamedico WHERE codigomedico = " + medico.Codigo.ToString();
            ObtenhaComando(sql).Execute();
        }

        /// <summary>
        /// A null Clinicas list leaves the stored links untouched, while an empty list deletes them
        /// all. Otherwise every existing link is deleted and one row is inserted per clinic, so a
        /// clinic listed twice is inserted twice.
        /// </summary>
        private void AtualizarClinicasPrescritor(IPrescritor medico)
        {
            if (medico.Clinicas == null) return;

            string sql = "DELETE FROM clinicamedico WHERE codigomedico = " + medico.Codigo.ToString();

            ObtenhaComando(sql).Execute();

            foreach (IClinica cli in medico.Clinicas)
            {
                sql = "INSERT INTO clinicamedico (codigomedico, codigoclinica) VALUES (" + medico.Codigo.ToString() + ", " +
                      cli.Codigo.ToString() + ")";
                ObtenhaComando(sql).Execute();
            }
        }

        private IMapeadorClinica GetMapeadorClinica()
        {
            return CriadorMapeadorAtributosPessoa.CrieMapeadorClinica();
        }

        /// <summary>
        /// Doubles single quotes so values can be embedded in SQL literals; null stays null.
        /// </summary>
        private static string TrateAspas(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
    }
}
