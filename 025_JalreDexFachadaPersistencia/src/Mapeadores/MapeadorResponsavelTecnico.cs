/*
 * Stores and reads technical-responsible records in the responsaveltecnico table using SQL text
 * built by concatenation, and turns each result row into a business object through ObtenhaBMO.
 * Save and update first store the linked person through the person facade so that its code is
 * valid for the row, then write the row; a save also reads the new row code back into the object.
 * Delete first adds up references from two other tables and refuses when any exist. Text values
 * pass through EscapeTexto and dates through ObtenhaDataToBD before they go into the SQL.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Enumeradores;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Seguranca.Criadores;
using JalteTia.Seguranca.Interfaces;
using JalreDex.FachadaPersistencia.Mapeadores.Interfaces;
using JalreDex.PrototipoCriador.Criadores.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.FachadaPersistencia.Mapeadores
{
    /// <summary>
    /// Classe responsável pelo mapeamento das informações do Montador de BMOs
    /// e o relacionamento com o banco de dados de Responsavel Tecnico
    /// </summary>
    public class MapeadorResponsavelTecnico : MapeadorAbstrato, IMapeadorResponsavelTecnico
    {
        /// <summary>
        /// No setup is needed, because every method builds its own command and cursor.
        /// </summary>
        protected override void iniciar()
        {

        }

        /// <summary>
        /// Obtem uma entidade ResponsavelTecnico de acordo com Id
        /// </summary>
        /// <param name="responsavelTecnico"></param>
        /// <returns></returns>
        public IResponsavelTecnico Consultar(IResponsavelTecnico responsavelTecnico)
        {
            // Only the Codigo of the argument is used, so a null argument throws before any query
            // runs.
            return Consultar(responsavelTecnico.Codigo);
        }

        /// <summary>
        /// Returns the first row for the code, mapped by ObtenhaBMO, or null when no row matches.
        /// The using block disposes the cursor on both paths, including the early return.
        /// </summary>
        public IResponsavelTecnico Consultar(long codResponsavelTecnico)
        {
            StringBuilder cmd = new StringBuilder();
            cmd.Append("SELECT codigo, codigopessoa, registro, codigousuario, vinculoempresa, nivelformacao, ");
            cmd.Append("dtiniciovigencia, dtfimvigencia, imagemassinatura ");
            cmd.Append("FROM responsaveltecnico ");
            cmd.Append("WHERE codigo = " + codResponsavelTecnico.ToString());

            ICursor dr = ObtenhaComando(cmd.ToString()).ObtenhaCursor();
            IResponsavelTecnico responsavelTecnico = null;

            using (dr)
            {
                if (dr.Proximo())
                {
                    responsavelTecnico = ObtenhaBMO(dr);
                    return responsavelTecnico;
                }
            }

            return responsavelTecnico;
        }

        /// <summary>
        /// Realiza os métodos básicos do mapeador.
        /// Ele realiza os comandos para salvar um Responsavel Tecnico no banco de dados.
        /// </summary>
        /// <param name="responsavelTecnico"></param>
        /// <returns></returns>
        public IResponsavelTecnico Salvar(IResponsavelTecnico responsavelTecnico)
        {
            // The person must be stored first. The INSERT writes Pessoa.Codigo, and SalvarPessoa
            // replaces it with the code of the saved or updated person.
            SalvarPessoa(responsavelTecnico);

            StringBuilder cmd = new StringBuilder();
            cmd.Append("INSERT INTO responsaveltecnico (codigopessoa, registro, codigousuario, vinculoempresa, ");
            cmd.Append("nivelformacao, dtiniciovigencia, dtfimvigencia, imagemassinatura) values (");
            // Enumerated fields are written as their numeric Identificador and links as codes.
            // Quotes in RegOrgao are doubled, so d'x is written as 'd''x'.
            cmd.Append(responsavelTecnico.Pessoa.Codigo.ToString() + ", '" + EscapeTexto(responsavelTecnico.RegOrgao) + "', ");
            cmd.Append(responsavelTecnico.Credencial.Codigo.ToString() + ", " + 
                            responsavelTecnico.VinculoEmpresa.Identificador.ToString() + ", ");
            // No quotes are added around the dates because ObtenhaDataToBD already returns either
            // a quoted date or the bare word NULL.
            cmd.Append(responsavelTecnico.NivelFormacao.Identificador.ToString() + ", " + 
                            ObtenhaDataToBD(responsavelTecnico.DataInicialVigencia));
            cmd.Append(", " + ObtenhaDataToBD(responsavelTecnico.DataFinalVigencia) + ", '" + 
                            EscapeTexto(responsavelTecnico.ImagemAssinatura) + "')");

            IComando command = ObtenhaComando(cmd.ToString());
            command.Execute();

            // The new code is read back as the current value of the table's sequence in this
            // connection, so an insert by another connection in between does not change it.
            responsavelTecnico.Codigo = ObtenhaUltimoCodigo();

            // The same object passed in is returned, now holding the new row code and the person
            // returned by the person facade.
            return responsavelTecnico;
        }

        public IResponsavelTecnico Alterar(IResponsavelTecnico responsavelTecnico)
        {
            // As in Salvar, the person is saved or updated first so that codigopessoa receives its
            // current code.
            SalvarPessoa(responsavelTecnico);

            StringBuilder cmd = new StringBuilder();
            cmd.Append("UPDATE responsaveltecnico SET codigopessoa = " + responsavelTecnico.Pessoa.Codigo.ToString());
            cmd.Append(", registro = '" + EscapeTexto(responsavelTecnico.RegOrgao) + "', codigousuario = " + 
                            responsavelTecnico.Credencial.Codigo.ToString());
            cmd.Append(", vinculoempresa = " + responsavelTecnico.VinculoEmpresa.Identificador.ToString());
            cmd.Append(", nivelformacao = " + responsavelTecnico.NivelFormacao.Identificador.ToString());
            cmd.Append(", dtiniciovigencia = " + 
                            ObtenhaDataToBD(responsavelTecnico.DataInicialVigencia));
            cmd.Append(", dtfimvigencia = " + ObtenhaDataToBD(responsavelTecnico.DataFinalVigencia));
            cmd.Append(", imagemassinatura = '" + EscapeTexto(responsavelTecnico.ImagemAssinatura) + "'");

            // Every column is rewritten from the object and the row is chosen by Codigo. A code
            // that matches no row changes nothing, and the object is still returned.
            cmd.Append(" WHERE codigo = " + responsavelTecnico.Codigo.ToString());

            IComando command = ObtenhaComando(cmd.ToString());
            command.Execute();

            return responsavelTecnico;
        }

        public bool Excluir(IResponsavelTecnico responsavelTecnico)
        {
            // A record that is still referenced is left in place and false is returned, so the
            // caller learns of the refusal without an exception.
            if (ExisteAssociacao(responsavelTecnico))
                return false;

            string cmd = "DELETE FROM responsaveltecnico WHERE codigo = " + responsavelTecnico.Codigo.ToString();
            IComando command = ObtenhaComando(cmd);
            command.Execute();
            // True means the DELETE was executed; it is returned even when no row had this code.
            return true;
        }

        /// <summary>
        /// Responsável pelo retorno de uma lista de responsaveis técnicos a partir do filtro em questão
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public IList<IResponsavelTecnico> ObtenhaResponsaveisTecnicos(params object[] args)
        {
            IList<IResponsavelTecnico> responsaveis = new List<IResponsavelTecnico>();

            StringBuilder cmd = new StringBuilder();
            cmd.Append("SELECT r.codigo, r.codigopessoa, r.registro, r.codigousuario, r.vinculoempresa, r.nivelformacao, ");
            cmd.Append("r.dtiniciovigencia, r.dtfimvigencia, r.imagemassinatura ");
            cmd.Append("FROM responsaveltecnico r");

            // args[1] chooses the filter and args[0] holds its value, so at least two arguments
            // are needed. With the code filter, text that does not parse leaves cod at 0, so "abc"
            // produces WHERE r.codigo = 0.
            if (args[1].Equals(EFiltrosPesquisa.Codigo))
            {
                long cod;
                long.TryParse(args[0].ToString(), out cod);
                cmd.Append(" WHERE r.codigo = " + cod.ToString());
            }
            else
            {
                // Any other filter searches by name prefix among persons with tipopessoa 1. A
                // value of ab becomes LIKE 'ab%', and any quote inside it is doubled.
                string nome = args[0].ToString();
                cmd.Append(" INNER JOIN pessoa p ON p.codigo = r.codigopessoa");
                cmd.Append(" WHERE p.tipopessoa = 1 AND p.nome LIKE '" + EscapeTexto(nome) + "%'");
            }

            ICursor dr = ObtenhaComando(cmd.ToString()).ObtenhaCursorDesconectado(100);
            // UsarLazyLoad is switched on before the rows are mapped, and nothing in this class
            // switches it off again.
            UsarLazyLoad = true;

            using (dr)
            {
                // Each row read becomes one entry, in the order the cursor returns them; with no
                // match the result is an empty list, not null.
                while (dr.Proximo())
                {
                    IResponsavelTecnico responsavelTecnico = ObtenhaBMO(dr);
                    responsaveis.Add(responsavelTecnico);
                }
            }

            return responsaveis;
        }

        /// <summary>
        /// Retorna o Responsável Técnico,
        /// que estiver vigente.
        /// </summary>
        /// <returns>
        /// Retorna o Responsável Técnico, se o mesmo for encontrado
        /// </returns>
        public IResponsavelTecnico ObtenhaResponsavelTecnicoVigente()
        {
            StringBuilder cmd = new StringBuilder();
            cmd.Append("SELECT codigo, codigopessoa, registro, codigousuario, vinculoempresa, nivelformacao, ");
            cmd.Append("dtiniciovigencia, dtfimvigencia, imagemassinatura ");
            cmd.Append("FROM responsaveltecnico ");
            // Today's date from the local clock is compared as year-month-day text. BETWEEN
            // includes both ends, and a row whose end date is NULL never matches, because a
            // comparison with NULL is not true.
            cmd.Append("WHERE '").Append(DateTime.Now.ToString("yyyy-MM-dd")).Append("' " +
                       "BETWEEN dtiniciovigencia AND dtfimvigencia");

            ICursor dr = ObtenhaComando(cmd.ToString()).ObtenhaCursor();
            IResponsavelTecnico responsavelTecnico = null;

            using (dr)
            {
                // Only the first matching row is mapped. When several records are current and
                // there is no ORDER BY, which row comes first is up to the database.
                if (dr.Proximo())
                {
                    responsavelTecnico = ObtenhaBMO(dr);
                    return responsavelTecnico;
                }
            }

            return null;
        }

        /// <summary>
        /// Looks the person up by its code. If none is found, or the found one has code 0, the
        /// person is inserted; otherwise it is updated. In both cases the object the facade returns
        /// replaces Pessoa on the record.
        /// </summary>
        private void SalvarPessoa(IResponsavelTecnico responsavelTecnico)
        {
            IFachadaPessoa fachadaPessoa = CriadorFachadaPessoa.CrieFachadaPessoa();
            IPessoa pessoa = fachadaPessoa.ObtenhaPessoa(responsavelTecnico.Pessoa.Codigo);

            if (pessoa == null || pessoa.Codigo == 0)
                responsavelTecnico.Pessoa = fachadaPessoa.SalvarPessoa(responsavelTecnico.Pessoa);
            else
                responsavelTecnico.Pessoa = fachadaPessoa.AlterarPessoa(responsavelTecnico.Pessoa);
        }

        private long ObtenhaUltimoCodigo()
        {
            string cmd = "SELECT currval(pg_get_serial_sequence('responsaveltecnico', 'codigo')) AS maxcod";

            using (ICursor dr = ObtenhaComando(cmd).ObtenhaCursor())
            {
                if (dr.Proximo())
                {
                    return dr.ObtenhaLongo("maxcod");
                }
            }

            // Zero is returned when the query yields no row.
            return 0;
        }

        private string ObtenhaDataToBD(DateTime? data)
        {
            // DateTime.MinValue stands for "no date" and is written as SQL NULL; any other value
            // becomes a quoted year-month-day literal with no time part.
            if (data.Equals(DateTime.MinValue))
                return "NULL";

            return "'" + data.Value.ToString("yyyy-MM-dd") + "'";
        }

        private static string EscapeTexto(string valor)
        {
            // Single quotes are doubled so the text stays inside its SQL string literal. A null
            // value stays null, which the concatenation into the SQL turns into an empty literal
            // ''.
            return valor == null ? null : valor.Replace("'", "''");
        }

        private IResponsavelTecnico ObtenhaBMO(ICursor dr)
        {
            // Each row triggers two more lookups, one for the person through the person facade and
            // one for the credential through the credential facade. Mapping many rows therefore
            // makes many extra calls.
            IResponsavelTecnico responsavelTecnico = CriadorPapeisPessoa.CrieResponsavelTecnico();

            responsavelTecnico.Codigo = dr.ObtenhaLongo("codigo");
            responsavelTecnico.Pessoa = ObtenhaPessoa(dr.ObtenhaLongo("codigopessoa"));
            responsavelTecnico.RegOrgao = dr.ObtenhaString("registro");
            responsavelTecnico.Credencial = ObtenhaCredencial(dr.ObtenhaLongo("codigousuario"));
            // The stored short values are turned back into enumeration items with ObtenhaItem,
            // which reverses the writing of Identificador in save and update.
            responsavelTecnico.VinculoEmpresa = 
                    EnumeradorAbstrato<EVinculoResponsavelTecnico>.ObtenhaItem(dr.ObtenhaShort("vinculoempresa"));
            responsavelTecnico.NivelFormacao = 
                    EnumeradorAbstrato<ENivelFormacaoResponsavelTecnico>.ObtenhaItem(dr.ObtenhaShort("nivelformacao"));
            responsavelTecnico.DataInicialVigencia = dr.ObtenhaData("dtiniciovigencia");
            responsavelTecnico.DataFinalVigencia = dr.ObtenhaData("dtfimvigencia");
            responsavelTecnico.ImagemAssinatura = dr.ObtenhaString("imagemassinatura");

            return responsavelTecnico;
        }

        private IPessoa ObtenhaPessoa(long codigo)
        {
            return CriadorFachadaPessoa.CrieFachadaPessoa().ObtenhaPessoa(codigo);
        }

        private ICredencial ObtenhaCredencial(long codigo)
        {
            return CriadorFachadaCredencial.Crie().ObtenhaCredencial(codigo);
        }

        private bool ExisteAssociacao(IResponsavelTecnico responsavelTecnico)
        {
            //Soma as contagens de onde existe relacionamento com responsavel técnico
            StringBuilder cmd = new StringBuilder();
            cmd.Append("SELECT SUM(contagem) AS count FROM(");
            // UNION ALL keeps both count rows even when they are equal; a plain UNION would merge
            // counts of 1 and 1 into one row and give a sum of 1 instead of 2. Counts of 2 and 0
            // give 2, so the check is true.
            cmd.Append("SELECT COUNT(codigoresponsaveltecnico) AS contagem FROM ordemservicoaceiteresponsaveltecnico WHERE codigoresponsaveltecnico = " + 
                            responsavelTecnico.Codigo.ToString());
            cmd.Append(" UNION ALL ");
            cmd.Append("SELECT COUNT(codigoresponsaveltecnico) AS contagem FROM termoaberturaencerramento WHERE codigoresponsaveltecnico = " + 
                            responsavelTecnico.Codigo.ToString() + ") AS contagem");

            ICursor dr = ObtenhaComando(cmd.ToString()).ObtenhaCursor();

            using (dr)
            {
                if (dr.Proximo())
                {
                    return dr.ObtenhaLongo("count") > 0;
                }
            }

            // False is returned when no row comes back, which lets the delete go ahead.
            return false;
        }
    }
}
