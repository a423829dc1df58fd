/*
 * Looks up a chart-of-accounts entry by its account text. It builds a new object holding conta and
 * pk_codigo from the first matching row, or returns null when no row matches.
 */
namespace GalraRex.FachadaPersistencia.Mapeadores.Financeiro
{
    using System.Text;
    using Interfaces.Financeiro;
    using PrototipoCriador.Criadores.DominioProblema;
    using PrototipoCriador.Interfaces.DominioProblema;
    using JalteTia.Persistencia.ConexaoBancoDados;
    using JalteTia.Persistencia.Interfaces;

    public class MapeadorPlanoConta : MapeadorAbstrato, IMapeadorPlanoConta
    {
        public IPlanoConta ObtenhaPlanoConta(string conta)
        {
            StringBuilder sqlConsulta = new StringBuilder();
            sqlConsulta.Append(ConsultaBase());
            // Single quotes in the account text are doubled so the text stays inside the SQL
            // literal, for example 12'3 becomes '12''3'.
            sqlConsulta.Append(string.Format(" WHERE conta = '{0}' ", conta == null ? null : conta.Replace("'", "''")));
            
            using (ICursor cursor = ObtenhaComando(sqlConsulta.ToString()).ObtenhaCursor(500))
            {
                IPlanoConta planoConta = null;
                // Only the first row is read, even if the account text matches several rows.
                if (cursor.Proximo())
                {
                    planoConta = CriadorPlanoConta.Crie();
                    planoConta.Conta = cursor.ObtenhaString("conta");
                    planoConta.Codigo = cursor.ObtenhaLongo("pk_codigo");
                    return planoConta;
                }
                else
                    return planoConta;
            }
        }

        protected override void iniciar()
        {
        }

        /// <summary>
        /// Selects exactly the two columns that ObtenhaPlanoConta reads.
        /// </summary>
        private string ConsultaBase()
        {
            StringBuilder sqlConsulta = new StringBuilder();
            sqlConsulta.Append(" SELECT pk_codigo, conta ");
            sqlConsulta.Append(" FROM plano_conta ");
            return sqlConsulta.ToString();
        }
    }
}
