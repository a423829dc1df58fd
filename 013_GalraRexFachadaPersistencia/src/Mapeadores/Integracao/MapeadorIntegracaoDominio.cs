/*
 * Persists per-company integration settings in tb_integracao_dominio and reads company data it
 * needs. Criar and Editar build their SQL by hand and wrap the base insert or update in a
 * transaction, committed when the returned Retorno reports success and rolled back otherwise.
 * AtualizarNumeroSequencial does the same around a direct UPDATE and turns an exception into a
 * failed Retorno. The read methods take a company code, use only the first row found, and rethrow
 * failures with a message prefix. PreencherDominioProblema maps the column names the writes use
 * back onto an object.
 */
using System;
using System.Linq;
using System.Text;
using GalraRex.DominioProblema.Integracao;
using GalraRex.FachadaPersistencia.Mapeadores;
using JalteTia.Persistencia.Interfaces;
using JalteTia.DominioProblema;

namespace GalraRex.FachadaPersistencia.Mapeadores.Integracao
{
    public class MapeadorIntegracaoDominio : MapeadorCRUD<IntegracaoDominio>
    {
        /// <summary>
        /// Left empty; nothing is prepared beyond what the constructor sets.
        /// </summary>
        protected override void iniciar() { }

        /// <summary>
        /// Table and key column for the inherited CRUD methods; EditarRegistro in Editar finds the
        /// row through this key, and PreencherDominioProblema reads the same key column into
        /// Codigo.
        /// </summary>
        public MapeadorIntegracaoDominio()
        {
            Tabela = "tb_integracao_dominio";
            CampoIdentificador = "pk_integracao_dominio";
        }

        /// <summary>
        /// Doubles each apostrophe so the text fits in a single-quoted literal; null is stored as
        /// an empty string.
        /// </summary>
        private static string EscapeTexto(string texto)
        {
            return texto == null ? string.Empty : texto.Replace("'", "''");
        }

        public override Retorno Criar(IntegracaoDominio objeto)
        {
            StringBuilder campos = new StringBuilder();
            StringBuilder valores = new StringBuilder();

            // The transaction starts before the insert so that the commit or rollback below,
            // chosen by retorno.Status, covers it.
            IniciarTransacao();

            // Seven columns are paired in order with the seven values below; the key column is not
            // listed, so it is left to the table's default.
            campos.Append("empresa,codigo_dominio,codigo_filial_matriz,numero_sequencial,utlizar_plano_conta_contabilidade,");
            campos.Append("diretorio_arquivo,usuario_dominio");
            valores.Append(objeto.Empresa + ",");
            valores.Append(objeto.CodigoDominio + ",");
            valores.Append(objeto.CodigoFilialMatriz + ",");
            valores.Append(objeto.NumeroSequencial + ",");
            // The flag is inserted as quoted text from ToString and read back with ObtenhaBoleano
            // in PreencherDominioProblema.
            valores.Append("'" + objeto.UtilizarPlanoContascontabilidade + "',");
            valores.Append("'" + EscapeTexto(objeto.DiretorioArquivos) + "',");
            valores.Append("'" + EscapeTexto(objeto.Usuario) + "'");

            Retorno retorno = CriarRegistro(campos.ToString(),valores.ToString(), false, true);

            if (retorno.Status)
            {
                AceitarTransacao();
            }
            else
            {
                RejeitarTransacao();
            }

            return retorno;
        }

        public override Retorno Editar(IntegracaoDominio objeto)
        {
            StringBuilder dadosAtualizar = new StringBuilder();

            // Uses the same seven columns and value formats as Criar, so the two must change
            // together; the row to update is chosen by objeto.Codigo.
            dadosAtualizar.Append("empresa = " + objeto.Empresa + ",");
            dadosAtualizar.Append("codigo_dominio = " + objeto.CodigoDominio + ",");
            dadosAtualizar.Append("codigo_filial_matriz = " + objeto.CodigoFilialMatriz + ",");
            dadosAtualizar.Append("numero_sequencial = " + objeto.NumeroSequencial + ",");
            dadosAtualizar.Append("utlizar_plano_conta_contabilidade = '" + objeto.UtilizarPlanoContascontabilidade + "',");
            dadosAtualizar.Append("diretorio_arquivo = '" + EscapeTexto(objeto.DiretorioArquivos) + "',");
            dadosAtualizar.Append("usuario_dominio = '" + EscapeTexto(objeto.Usuario) + "'");

            // Commits only when EditarRegistro reports success and otherwise rolls back, so a
            // failed update leaves the row as it was.
            IniciarTransacao();

            Retorno retorno = EditarRegistro(dadosAtualizar.ToString(), objeto.Codigo);

            if (retorno.Status)
            {
                AceitarTransacao();
            }
            else
            {
                RejeitarTransacao();
            }

            return retorno;
        }

        /// <summary>
        /// Sets numero_sequencial on every row of the given company rather than on one key.
        /// Matching no row still reports success, because the affected count is not checked. Any
        /// exception rolls back and comes back as a failed Retorno carrying ex.Message instead of
        /// being thrown.
        /// </summary>
        public Retorno AtualizarNumeroSequencial(long codigoEmpresa, long numeroSequencial)
        {
            try
            {
                IniciarTransacao();

                StringBuilder sqlAtualizar = new StringBuilder();

                sqlAtualizar.Append(" UPDATE " + Tabela + " SET ");
                sqlAtualizar.Append(" numero_sequencial = " + numeroSequencial.ToString());
                sqlAtualizar.Append(" WHERE empresa = " + codigoEmpresa.ToString());

                base.ObtenhaComando(sqlAtualizar.ToString()).Execute();

                AceitarTransacao();

                return new Retorno(true);
            }
            catch (Exception ex)
            {
                RejeitarTransacao();
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Never returns null: with no row for the company, the empty object created first is
        /// returned, and with several rows only the first is mapped. Errors are rethrown as a new
        /// Exception whose message is the fixed text followed directly by the original message.
        /// </summary>
        public IntegracaoDominio ObterIntegracaoDominioPorEmpresa(long codigoEmpresa)
        {
            IntegracaoDominio dominioRetorno = new IntegracaoDominio();

            try
            {
                StringBuilder sqlPesquisa = new StringBuilder();

                sqlPesquisa.Append("SELECT * FROM tb_integracao_dominio WHERE empresa = " + codigoEmpresa.ToString());

                ICursor cursor = base.ObtenhaComando(sqlPesquisa.ToString()).ObtenhaCursor();

                if (cursor.Proximo())
                {
                    dominioRetorno = PreencherDominioProblema(cursor);
                }

                cursor.Dispose();
            }
            catch (Exception ex)
            {
                throw new Exception("Falha ao obter configurãção Domínio!" + ex.Message);
            }

            return dominioRetorno;
        }

        /// <summary>
        /// Reads the cgc column of the company whose codigo matches. Returns an empty string when
        /// no company is found and rethrows failures with a fixed prefix.
        /// </summary>
        public string ObtenhaCnpjEmissor(long codigoEmpresa)
        {
            string retorno = "";

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT cgc FROM empresas ");
                sql.Append("WHERE codigo = " + codigoEmpresa.ToString());

                ICursor cursor = base.ObtenhaComando(sql.ToString()).ObtenhaCursor();

                if (cursor.Proximo())
                {
                    retorno = cursor.ObtenhaString("cgc");
                }

                cursor.Dispose();
            }
            catch (Exception ex)
            {
                throw new Exception("Falha ao obter o CNPJ do emissor!" + ex.Message);
            }

            return retorno;
        }

        /// <summary>
        /// Maps one row to a new object using the same column names Criar and Editar write, with
        /// the key column going into Codigo. It reads the cursor's current row, so callers must
        /// already have advanced it with Proximo.
        /// </summary>
        protected override IntegracaoDominio PreencherDominioProblema(ICursor cursor)
        {
            IntegracaoDominio retorno = new IntegracaoDominio();
            retorno.Codigo = cursor.ObtenhaLongo("pk_integracao_dominio");
            retorno.Empresa = cursor.ObtenhaLongo("empresa");
            retorno.CodigoDominio = cursor.ObtenhaLongo("codigo_dominio");
            retorno.CodigoFilialMatriz = cursor.ObtenhaLongo("codigo_filial_matriz");
            retorno.NumeroSequencial = cursor.ObtenhaLongo("numero_sequencial");
            retorno.UtilizarPlanoContascontabilidade = cursor.ObtenhaBoleano("utlizar_plano_conta_contabilidade");
            retorno.DiretorioArquivos = cursor.ObtenhaString("diretorio_arquivo");
            retorno.Usuario = cursor.ObtenhaString("usuario_dominio");
            return retorno;
        }
    }
}
