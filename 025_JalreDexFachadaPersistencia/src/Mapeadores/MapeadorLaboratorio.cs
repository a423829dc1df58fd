/*
 * Persists laboratories in the laboratorio table; each laboratory points at one person record for
 * its own data and another for its responsible. Salvar and Alterar first write the laboratory's
 * person through the person facade, so its code exists before the laboratory row refers to it.
 * Reads rebuild both persons through the same facade, one lookup per person column per row. SQL is
 * assembled as text, with Escape applied to the activity branch and the name filter, and deletion
 * is refused while service orders point at the laboratory.
 */
using System;
using System.Collections.Generic;
using System.Text;
using JalreDex.FachadaPersistencia.Mapeadores.Interfaces;
using JalreDex.PrototipoCriador.Criadores.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;

namespace JalreDex.FachadaPersistencia.Mapeadores
{
    public class MapeadorLaboratorio : MapeadorAbstrato, IMapeadorLaboratorio
    {
        protected override void iniciar()
        {
        }

        public ILaboratorio Salvar(ILaboratorio laboratorio)
        {
            // This must run before the INSERT is built, because it may replace laboratorio.Pessoa
            // with the saved instance that carries its new code.
            SalvarPessoa(laboratorio);
            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT INTO laboratorio (codigopessoa, codigoresponsavel, ramodeatividade, codigofornecedor) values (");
            // The responsible person is referenced by its current code and is not saved here.
            sql.Append(laboratorio.Pessoa.Codigo + ", " + laboratorio.Responsavel.Codigo + ", '");
            // codigofornecedor is always written as 0.
            sql.Append(Escape(laboratorio.RamoAtividade) + "', " + 0 + ")");
            ObtenhaComando(sql.ToString()).Execute();
            // The key is read back as the table's highest codigo right after the insert.
            laboratorio.Codigo = ObtenhaUltimoCodigo();
            return laboratorio;
        }

        public ILaboratorio Consultar(long codlab)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT codigo, codigopessoa, codigoresponsavel, ramodeatividade, codigofornecedor ");
            sql.Append("FROM laboratorio ");
            sql.Append("WHERE codigo = " + codlab);
            using (ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                ILaboratorio laboratorio = null;
                if (cursor.Proximo())
                {
                    laboratorio = ObtenhaBMO(cursor);
                    return laboratorio;
                }
            }
            return null;
        }

        public ILaboratorio Alterar(ILaboratorio laboratorio)
        {
            SalvarPessoa(laboratorio);
            StringBuilder sql = new StringBuilder();
            sql.Append("UPDATE laboratorio SET codigopessoa = " + laboratorio.Pessoa.Codigo);
            sql.Append(", codigoresponsavel = " + laboratorio.Responsavel.Codigo);
            sql.Append(", ramodeatividade = '" + Escape(laboratorio.RamoAtividade));
            // Updating also resets codigofornecedor to 0, whatever value was stored.
            sql.Append("', codigofornecedor = " + 0);
            sql.Append(" WHERE codigo = " + laboratorio.Codigo);
            ObtenhaComando(sql.ToString()).Execute();
            return laboratorio;
        }

        public bool Excluir(ILaboratorio laboratorio)
        {
            // Any ordemservico row that refers to this code blocks deletion and returns false.
            if (ExisteAssociacao(laboratorio))
                return false;
            string sql = "DELETE FROM laboratorio WHERE codigo = " + laboratorio.Codigo;
            ObtenhaComando(sql).Execute();
            return true;
        }

        public IList<ILaboratorio> ObtenhaTodos(params object[] args)
        {
            IList<ILaboratorio> laboratorios = new List<ILaboratorio>();
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT l.codigo, l.codigopessoa, l.codigoresponsavel, l.ramodeatividade, l.codigofornecedor ");
            sql.Append("FROM laboratorio l");
            // Same argument contract as the clinic search: args[0] is the value and args[1] the
            // filter kind; an unparsable code becomes 0.
            if (args[1].Equals(EFiltrosPesquisa.Codigo))
            {
                long.TryParse(args[0].ToString(), out long codigo);
                sql.Append(" WHERE l.codigo = " + codigo);
            }
            else
            {
                string filtro = args[0].ToString();
                // The name search joins pessoa because the laboratory's name lives on its person
                // record; "Lab" gives p.nome LIKE 'Lab%'.
                sql.Append(" INNER JOIN pessoa p ON p.codigo = l.codigopessoa");
                sql.Append(" WHERE p.nome LIKE '" + Escape(filtro) + "%'");
            }
            // The cursor stays open while ObtenhaBMO issues person lookups through the facade for
            // each row.
            using (ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                while (cursor.Proximo())
                {
                    ILaboratorio laboratorio = ObtenhaBMO(cursor);
                    laboratorios.Add(laboratorio);
                }
            }
            return laboratorios;
        }

        private void SalvarPessoa(ILaboratorio laboratorio)
        {
            IFachadaPessoa fachadaPessoa = CriadorFachadaPessoa.CrieFachadaPessoa();
            IPessoa pessoa = fachadaPessoa.ObtenhaPessoa(laboratorio.Pessoa.Codigo);
            // Chooses between insert and update: a person code with no stored person, or one whose
            // stored code is 0, is inserted. For example, a new laboratory whose Pessoa.Codigo is
            // 0 is saved rather than altered.
            if (pessoa == null || pessoa.Codigo == 0)
                laboratorio.Pessoa = fachadaPessoa.SalvarPessoa(laboratorio.Pessoa);
            else
                laboratorio.Pessoa = fachadaPessoa.AlterarPessoa(laboratorio.Pessoa);
        }

        private ILaboratorio ObtenhaBMO(ICursor dr)
        {
            ILaboratorio laboratorio = CriadorPapeisPessoa.CrieLaboratorio();
            laboratorio.Codigo = dr.ObtenhaLongo("codigo");
            // codigofornecedor is selected but never copied onto the object.
            laboratorio.Pessoa = ObtenhaPessoa(dr.ObtenhaLongo("codigopessoa"));
            laboratorio.Responsavel = ObtenhaPessoa(dr.ObtenhaLongo("codigoresponsavel"));
            laboratorio.RamoAtividade = dr.ObtenhaString("ramodeatividade");
            return laboratorio;
        }

        private IPessoa ObtenhaPessoa(long codigo)
        {
            // Creates a new facade on each call, so two are made for each laboratory loaded.
            return CriadorFachadaPessoa.CrieFachadaPessoa().ObtenhaPessoa(codigo);
        }

        private bool ExisteAssociacao(ILaboratorio laboratorio)
        {
            string sql = "SELECT COUNT(codigolaboratorio) AS count FROM ordemservico WHERE codigolaboratorio = " + laboratorio.Codigo;
            using (ICursor cursor = ObtenhaComando(sql).ObtenhaCursor())
            {
                if (cursor.Proximo())
                {
                    return (cursor.ObtenhaLongo("count") > 0);
                }
            }
            // A count query that returns no row is treated as no association.
            return false;
        }

        private long ObtenhaUltimoCodigo()
        {
            string sql = "SELECT MAX(codigo) AS maxcod FROM laboratorio";
            using (ICursor cursor = ObtenhaComando(sql).ObtenhaCursor())
            {
                if (cursor.Proximo())
                {
                    return cursor.ObtenhaLongo("maxcod");
                }
            }
            // Returns 0 only when no row is returned.
            return 0;
        }

        private static string Escape(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
    }
}
