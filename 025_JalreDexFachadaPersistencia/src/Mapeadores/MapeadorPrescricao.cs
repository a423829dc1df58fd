/*
 * Saves and loads eyeglass prescriptions across three tables: one receita header row, up to four
 * detalhereceita rows (distance and near, right and left eye) and one acuidadevisual row, all
 * linked by the header's code. Saving inserts the header first, reads the generated code from the
 * session's sequence, then inserts each non-null part with that code. Updating rewrites the header
 * and, for each part, chooses between insert and update. Deleting removes the child rows before
 * the header. Reading builds a full object from each header row by querying its detail and
 * acuidade rows and asking the person mappers for the prescriber and the patient.
 */
using JalteTia.Enumeradores;
using JalteTia.Persistencia.Interfaces;
using JalreDex.FachadaPersistencia.Mapeadores.Criadores;
using JalreDex.FachadaPersistencia.Mapeadores.Interfaces;
using JalreDex.PrototipoCriador.Criadores.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using System;
using System.Collections.Generic;
using System.Text;

namespace JalreDex.FachadaPersistencia.Mapeadores
{
    /// <summary>
    /// Works through the commands and cursors its base class provides and keeps no fields of its
    /// own, so each call depends only on its argument and the rows it reads.
    /// </summary>
    public class MapeadorPrescricao : JalteTia.Persistencia.ConexaoBancoDados.MapeadorAbstrato, IMapeadorPrescricao
    {
        #region Métodos Protegidos
        /// <summary>
        /// Setup hook of the base class; this mapper has nothing to prepare, so the body stays
        /// empty.
        /// </summary>
        protected override void iniciar()
        {

        }
        #endregion

        #region Métodos Publicos
        /// <summary>
        /// Salvar prescrição
        /// </summary>
        /// <param name="receita"></param>
        /// <returns></returns>
        public IPrescricao SalvarPrescricao(IPrescricao receita)
        {
            // Tipo, Paciente and FonteArmacao are dereferenced with no null check, so they must be
            // set. Prescritor may be null and is handled by ObtenhaPrescritorToBD.
            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT INTO receita (data, tipo, codigopaciente, codigomedico, ");
            sql.Append("fontearmacao, tipolenteoculos) values (" + ObtenhaDataToBD(receita.DataPrescricao) + ", ");
            // Enumeration ids pass through short.Parse on their string form, so an id of 3 becomes
            // "3" and then 3. An id whose text is not a valid short throws before any SQL runs.
            sql.Append(short.Parse(receita.Tipo.Id.ToString()).ToString() + ", " + receita.Paciente.Codigo.ToString() + ", ");
            sql.Append(ObtenhaPrescritorToBD(receita) + ", " + short.Parse(receita.FonteArmacao.Id.ToString()).ToString() + ", ");
            // A null TipoLenteOculos is written as 0, and ObtenhaBMO turns a stored 0 back into
            // null, so 0 means "no lens type" in both directions.
            sql.Append(short.Parse(EnumeradorAbstrato<ETipoLenteOculos>.IsNull(receita.TipoLenteOculos) ? "0" : receita.TipoLenteOculos.Id.ToString()).ToString() + ")");

            // The insert must run before ObtenhaUltimoCodigo, because currval only answers for a
            // sequence value already drawn in this session.
            this.ObtenhaComando(sql.ToString()).Execute();
            // The code is stored on receita before any part is saved, because every detail and
            // acuidade insert writes receita.Codigo into codigoreceita. Parts that are null are
            // skipped, so a prescription with only a distance right eye produces one
            // detalhereceita row and no acuidadevisual row.
            receita.Codigo = this.ObtenhaUltimoCodigo();

            //Prescrição LONGE avaliada
            if (receita.Longe != null)
            {
                //Prescrição LONGE Olho Direito avaliada
                if (receita.Longe.OlhoDireito != null)
                    SalvarPrescricaoLongeOD(receita);
                //Prescrição LONGE Olho Esquerdo avaliada
                if (receita.Longe.OlhoEsquerdo != null)
                    SalvarPrescricaoLongeOE(receita);
            }
            //Prescrição PERTO avaliada
            if (receita.Perto != null)
            {
                //Prescrição PERTO Olho Direito avaliada
                if (receita.Perto.OlhoDireito != null)
                    SalvarPrescricaoPertoOD(receita);
                //Prescrição PERTO Olho Esquerdo avaliada
                if (receita.Perto.OlhoEsquerdo != null)
                    SalvarPrescricaoPertoOE(receita);
            }
            //Acuidade Visual avaliada
            if (receita.AcuidadeVisual != null)
                SalvarAcuidadeVisual(receita);
            // The same instance is returned, now carrying its generated code, so callers can keep
            // using their reference or pass it to AlterarPrescricao later.
            return receita;
        }

        /// <summary>
        /// Finds the patient's newest prescription by highest code, not by date, and builds the
        /// full object through ObtenhaBMO.
        /// </summary>
        public IPrescricao ConsultaUltimaPrescricaoPaciente(IPaciente paciente)
        {
            // A null patient returns null before any query runs.
            if (paciente == null)
                return null;
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT codigo, data, tipo, codigopaciente, ");
            sql.Append("codigomedico, fontearmacao, tipolenteoculos FROM receita WHERE codigopaciente = " + paciente.Codigo.ToString());
            // The subquery picks the patient's highest code, so the outer query returns at most
            // one row.
            sql.Append(" AND codigo = (SELECT MAX(codigo) FROM receita WHERE codigopaciente = " + paciente.Codigo.ToString() + ")");

            ICursor cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor();
            IPrescricao prescricao = null;
            using (cursor)
            {
                // When the patient has no prescriptions the cursor yields no row and null is
                // returned.
                if (cursor.Proximo())
                {
                    //Obtém o BMO
                    prescricao = this.ObtenhaBMO(cursor);
                    // Returning inside the using block still disposes the cursor.
                    return prescricao;
                }
            }
            return prescricao;
        }

        /// <summary>
        /// Looks up one header by its code and expands it into a full object. Returns null when no
        /// row has that code.
        /// </summary>
        public IPrescricao ConsultaPrescricao(long codPrescricao)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT codigo, data, tipo, codigopaciente, codigomedico, fontearmacao, tipolenteoculos ");
            sql.Append("FROM receita WHERE codigo = " + codPrescricao.ToString());

            ICursor cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor();
            IPrescricao prescricao = null;
            using (cursor)
            {
                if (cursor.Proximo())
                {
                    //Obtém o BMO
                    prescricao = this.ObtenhaBMO(cursor);
                    return prescricao;
                }
            }
            return prescricao;
        }

        /// <summary>
        /// Consulta todas os prescrição
        /// </summary>
        /// <returns>Lista de prescrição</returns>
        public List<IPrescricao> ObtemTodasPrescricaos()
        {
            // An empty table gives an empty list, never null.
            List<IPrescricao> lista = new List<IPrescricao>();
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT r.codigo, r.data, r.tipo, r.codigopaciente, r.codigomedico, r.fontearmacao, ");
            sql.Append("r.tipolenteoculos ");
            sql.Append("FROM receita r ");
            // Rows come in ascending code order, so the list follows insertion order of the
            // sequence.
            sql.Append("ORDER BY r.codigo");
            using (ICursor cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                // Each row is expanded by ObtenhaBMO, which runs its own queries for details,
                // acuidade, prescriber and patient while this cursor is still open, so one call
                // issues several queries per prescription.
                while (cursor.Proximo())
                {
                    // Obtém o BMO
                    IPrescricao itemReceita = this.ObtenhaBMO(cursor);

                    //Adiciona o BMO na lista
                    lista.Add(itemReceita);
                }
            }
            return lista;
        }

        /// <summary>
        /// Obtém o prescritor para gravar no banco de dados
        /// </summary>
        /// <param name="receita"></param>
        /// <returns>Código do prescritor ou NULL</returns>
        private string ObtenhaPrescritorToBD(IPrescricao receita)
        {
            // A missing prescriber becomes the unquoted SQL keyword NULL; a present one becomes
            // its code as a bare number, e.g. 42 becomes 42.
            if (receita.Prescritor == null)
                return "NULL";
            else
                return receita.Prescritor.Codigo.ToString();
        }

        /// <summary>
        /// Altera prescrição.
        /// </summary>
        /// <param name="receita">IPrescricao</param>
        public void AlterarPrescricao(IPrescricao receita)
        {
            // Rewrites every header column of the row whose code is receita.Codigo, so receita
            // must already carry a stored code from SalvarPrescricao or a query. The same
            // short.Parse and 0-for-no-lens rules as the insert apply.
            StringBuilder sql = new StringBuilder();

            sql.Append("UPDATE receita SET data = " + ObtenhaDataToBD(receita.DataPrescricao) + ", ");
            sql.Append("tipo = " + short.Parse(receita.Tipo.Id.ToString()).ToString() + ", ");
            sql.Append("codigopaciente = " + receita.Paciente.Codigo.ToString() + ", ");
            sql.Append("codigomedico = " + ObtenhaPrescritorToBD(receita) + ", ");
            sql.Append("fontearmacao = " + short.Parse(receita.FonteArmacao.Id.ToString()).ToString() + ", ");
            sql.Append("tipolenteoculos = " + short.Parse(EnumeradorAbstrato<ETipoLenteOculos>.IsNull(receita.TipoLenteOculos) ? "0" : receita.TipoLenteOculos.Id.ToString()).ToString());
            // The WHERE uses only the header code, so a code with no row updates nothing and
            // raises no error here.
            sql.Append(" WHERE codigo = " + receita.Codigo.ToString());
            // After the header, each present detail part whose code is 0 is treated as not yet
            // stored and inserted under this header. Any other code updates the row matching both
            // that code and this header. Acuidade has no such code test, so ExisteAcuidadeVisual
            // decides between update and insert. Parts that are null leave their stored rows
            // unchanged.
            this.ObtenhaComando(sql.ToString()).Execute();

            //Prescrição LONGE avaliada
            if (receita.Longe != null)
            {
                //Olho Direito
                if (receita.Longe.OlhoDireito != null)
                    if (receita.Longe.OlhoDireito.Codigo == 0)
                        SalvarPrescricaoLongeOD(receita);
                    else
                        AlterarPrescricaoLongeOD(receita);
                //Olho Esquerdo
                if (receita.Longe.OlhoEsquerdo != null)
                    if (receita.Longe.OlhoEsquerdo.Codigo == 0)
                        SalvarPrescricaoLongeOE(receita);
                    else
                        AlterarPrescricaoLongeOE(receita);
            }
            //Prescrição PERTO avaliada
            if (receita.Perto != null)
            {
                //Olho Direito
                if (receita.Perto.OlhoDireito != null)
                    if (receita.Perto.OlhoDireito.Codigo == 0)
                        SalvarPrescricaoPertoOD(receita);
                    else
                        AlterarPrescricaoPertoOD(receita);
                //Olho Esquerdo
                if (receita.Perto.OlhoEsquerdo != null)
                    if (receita.Perto.OlhoEsquerdo.Codigo == 0)
                        SalvarPrescricaoPertoOE(receita);
                    else
                        AlterarPrescricaoPertoOE(receita);
            }
            //Acuidade Visual avaliada
            if (receita.AcuidadeVisual != null)
                //Acuidade Visual existente
                if (ExisteAcuidadeVisual(receita))
                    AlterarAcuidadeVisual(receita);
                //Acuidade Visual não existente
                else
                    SalvarAcuidadeVisual(receita);
        }

        /// <summary>
        /// Removes the prescription with its eye details and visual acuity.
        /// </summary>
        public void ExcluirPrescricao(IPrescricao receita)
        {
            // Each entry pairs a table with the column that holds the prescription code, so
            // "receita WHERE codigo" becomes "DELETE FROM receita WHERE codigo = :codigo". The
            // header is deleted last, after the rows that point to it.
            foreach (string tabela in new[] { "detalhereceita WHERE codigoreceita", "acuidadevisual WHERE codigoreceita", "receita WHERE codigo" })
            {
                IComando comando = this.ObtenhaComando("DELETE FROM " + tabela + " = :codigo");
                // The code is bound as a parameter instead of being inlined, so the command text
                // per table is the same for any prescription.
                comando.Parametros.Adicione("codigo", receita.Codigo);
                // A prescription with no detail or acuidade rows deletes zero rows in those tables
                // and still removes its header.
                comando.Execute();
            }
        }

        public IList<IPrescricao> ObtenhaTodos(params object[] args)
        {
            return new List<IPrescricao>();
        }
        #endregion

        #region Métodos Privados
        /// <summary>
        /// Inserts the distance right-eye row. posicaoocular takes the eye's description and
        /// definicaoocular the description of the Longe part. Every text value goes through
        /// ObtenhaTextoToBD and sits inside single quotes.
        /// </summary>
        private void SalvarPrescricaoLongeOD(IPrescricao receita)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT INTO detalhereceita (posicaoocular, definicaoocular, adicao, alt, cil, curva, ");
            sql.Append("diametro, dnp, eixo, esf, codigoreceita) values ('");
            sql.Append(ObtenhaTextoToBD(receita.Longe.OlhoDireito.Posicao.Descricao) + "', '" + ObtenhaTextoToBD(receita.Longe.Posicao.Descricao) + "', '");
            sql.Append(ObtenhaTextoToBD(receita.Longe.OlhoDireito.Adicao) + "', '" + ObtenhaTextoToBD(receita.Longe.OlhoDireito.ALT) + "', '");
            sql.Append(ObtenhaTextoToBD(receita.Longe.OlhoDireito.CIL) + "', '" + ObtenhaTextoToBD(receita.Longe.OlhoDireito.Curva) + "', '");
            sql.Append(ObtenhaTextoToBD(receita.Longe.OlhoDireito.Diametro) + "', '" + ObtenhaTextoToBD(receita.Longe.OlhoDireito.DNP) + "', '");
            sql.Append(ObtenhaTextoToBD(receita.Longe.OlhoDireito.Eixo) + "', '" + ObtenhaTextoToBD(receita.Longe.OlhoDireito.ESF) + "', ");
            // codigoreceita is written unquoted as a number, so receita.Codigo must already be the
            // stored header code.
            sql.Append(receita.Codigo.ToString() + ")");
            this.ObtenhaComando(sql.ToString()).Execute();
        }

        /// <summary>
        /// Distance left-eye insert; it differs from SalvarPrescricaoLongeOD only in reading
        /// OlhoEsquerdo.
        /// </summary>
        private void SalvarPrescricaoLongeOE(IPrescricao receita)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT INTO detalhereceita (posicaoocular, definicaoocular, adicao, alt, cil, curva, ");
            sql.Append("diametro, dnp, eixo, esf, codigoreceita) values ('");
            sql.Append(ObtenhaTextoToBD(receita.Longe.OlhoEsquerdo.Posicao.Descricao) + "', '" + ObtenhaTextoToBD(receita.Longe.Posicao.Descricao) + "', '");
            sql.Append(ObtenhaTextoToBD(receita.Longe.OlhoEsquerdo.Adicao) + "', '" + ObtenhaTextoToBD(receita.Longe.OlhoEsquerdo.ALT) + "', '");
            sql.Append(ObtenhaTextoToBD(receita.Longe.OlhoEsquerdo.CIL) + "', '" + ObtenhaTextoToBD(receita.Longe.OlhoEsquerdo.Curva) + "', '");
            sql.Append(ObtenhaTextoToBD(receita.Longe.OlhoEsquerdo.Diametro) + "', '" + ObtenhaTextoToBD(receita.Longe.OlhoEsquerdo.DNP) + "', '");
            sql.Append(ObtenhaTextoToBD(receita.Longe.OlhoEsquerdo.Eixo) + "', '" + ObtenhaTextoToBD(receita.Longe.OlhoEsquerdo.ESF) + "', ");
            sql.Append(receita.Codigo.ToString() + ")");
            this.ObtenhaComando(sql.ToString()).Execute();
        }

        /// <summary>
        /// Near right-eye insert. definicaoocular comes from receita.Perto.Posicao, which is what
        /// PreenchaDetalhesPrescricao later reads to separate near rows from distance rows.
        /// </summary>
        private void SalvarPrescricaoPertoOD(IPrescricao receita)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT INTO detalhereceita (posicaoocular, definicaoocular, adicao, alt, cil, curva, ");
            sql.Append("diametro, dnp, eixo, esf, codigoreceita) values ('");
            sql.Append(ObtenhaTextoToBD(receita.Perto.OlhoDireito.Posicao.Descricao) + "', '" + ObtenhaTextoToBD(receita.Perto.Posicao.Descricao) + "', '");
            sql.Append(ObtenhaTextoToBD(receita.Perto.OlhoDireito.Adicao) + "', '" + ObtenhaTextoToBD(receita.Perto.OlhoDireito.ALT) + "', '");
            sql.Append(ObtenhaTextoToBD(receita.Perto.OlhoDireito.CIL) + "', '" + ObtenhaTextoToBD(receita.Perto.OlhoDireito.Curva) + "', '");
            sql.Append(ObtenhaTextoToBD(receita.Perto.OlhoDireito.Diametro) + "', '" + ObtenhaTextoToBD(receita.Perto.OlhoDireito.DNP) + "', '");
            sql.Append(ObtenhaTextoToBD(receita.Perto.OlhoDireito.Eixo) + "', '" + ObtenhaTextoToBD(receita.Perto.OlhoDireito.ESF) + "', ");
            sql.Append(receita.Codigo.ToString() + ")");
            this.ObtenhaComando(sql.ToString()).Execute();
        }

        /// <summary>
        /// Near left-eye insert, built the same way from receita.Perto.OlhoEsquerdo.
        /// </summary>
        private void SalvarPrescricaoPertoOE(IPrescricao receita)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT INTO detalhereceita (posicaoocular, definicaoocular, adicao, alt, cil, curva, ");
            sql.Append("diametro, dnp, eixo, esf, codigoreceita) values ('");
            sql.Append(ObtenhaTextoToBD(receita.Perto.OlhoEsquerdo.Posicao.Descricao) + "', '" + ObtenhaTextoToBD(receita.Perto.Posicao.Descricao) + "', '");
            sql.Append(ObtenhaTextoToBD(receita.Perto.OlhoEsquerdo.Adicao) + "', '" + ObtenhaTextoToBD(receita.Perto.OlhoEsquerdo.ALT) + "', '");
            sql.Append(ObtenhaTextoToBD(receita.Perto.OlhoEsquerdo.CIL) + "', '" + ObtenhaTextoToBD(receita.Perto.OlhoEsquerdo.Curva) + "', '");
            sql.Append(ObtenhaTextoToBD(receita.Perto.OlhoEsquerdo.Diametro) + "', '" + ObtenhaTextoToBD(receita.Perto.OlhoEsquerdo.DNP) + "', '");
            sql.Append(ObtenhaTextoToBD(receita.Perto.OlhoEsquerdo.Eixo) + "', '" + ObtenhaTextoToBD(receita.Perto.OlhoEsquerdo.ESF) + "', ");
            sql.Append(receita.Codigo.ToString() + ")");
            this.ObtenhaComando(sql.ToString()).Execute();
        }

        /// <summary>
        /// Inserts the prescription's acuidade row: with glasses, without glasses and with contact
        /// lenses, each as right eye then left eye, all as quoted text.
        /// </summary>
        private void SalvarAcuidadeVisual(IPrescricao receita)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT INTO acuidadevisual (oculosod, oculosoe, semoculosod, semoculosoe, ");
            sql.Append("lentecontatood, lentecontatooe, codigoreceita) values ('");
            sql.Append(ObtenhaTextoToBD(receita.AcuidadeVisual.OculosOD) + "', '" + ObtenhaTextoToBD(receita.AcuidadeVisual.OculosOE) + "', '");
            sql.Append(ObtenhaTextoToBD(receita.AcuidadeVisual.SemOculosOD) + "', '" + ObtenhaTextoToBD(receita.AcuidadeVisual.SemOculosOE) + "', '");
            sql.Append(ObtenhaTextoToBD(receita.AcuidadeVisual.LenteContatoOD) + "', '" + ObtenhaTextoToBD(receita.AcuidadeVisual.LenteContatoOE) + "', ");
            sql.Append(receita.Codigo.ToString() + ")");
            this.ObtenhaComando(sql.ToString()).Execute();
        }

        /// <summary>
        /// Updates one distance right-eye row chosen by both its own code and the header code. A
        /// code that belongs to another prescription matches nothing and changes no row.
        /// </summary>
        private void AlterarPrescricaoLongeOD(IPrescricao receita)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("UPDATE detalhereceita SET posicaoocular = '" + ObtenhaTextoToBD(receita.Longe.OlhoDireito.Posicao.Descricao) + "', ");
            sql.Append("definicaoocular = '" + ObtenhaTextoToBD(receita.Longe.Posicao.Descricao) + "', ");
            sql.Append("adicao = '" + ObtenhaTextoToBD(receita.Longe.OlhoDireito.Adicao) + "', ");
            sql.Append("alt = '" + ObtenhaTextoToBD(receita.Longe.OlhoDireito.ALT) + "', ");
            sql.Append("cil = '" + ObtenhaTextoToBD(receita.Longe.OlhoDireito.CIL) + "', ");
            sql.Append("curva = '" + ObtenhaTextoToBD(receita.Longe.OlhoDireito.Curva) + "', ");
            sql.Append("diametro = '" + ObtenhaTextoToBD(receita.Longe.OlhoDireito.Diametro) + "', ");
            sql.Append("dnp = '" + ObtenhaTextoToBD(receita.Longe.OlhoDireito.DNP) + "', ");
            sql.Append("eixo = '" + ObtenhaTextoToBD(receita.Longe.OlhoDireito.Eixo) + "', ");
            // The closing quote here has no comma after it, because esf is the last column in the
            // SET list.
            sql.Append("esf = '" + ObtenhaTextoToBD(receita.Longe.OlhoDireito.ESF) + "' ");
            sql.Append("WHERE codigoreceita = " + receita.Codigo.ToString() + " AND codigo = " + receita.Longe.OlhoDireito.Codigo.ToString());
            this.ObtenhaComando(sql.ToString()).Execute();
        }

        /// <summary>
        /// Distance left-eye update, matched by OlhoEsquerdo.Codigo and the header code.
        /// </summary>
        private void AlterarPrescricaoLongeOE(IPrescricao receita)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("UPDATE detalhereceita SET posicaoocular = '" + ObtenhaTextoToBD(receita.Longe.OlhoEsquerdo.Posicao.Descricao) + "', ");
            sql.Append("definicaoocular = '" + ObtenhaTextoToBD(receita.Longe.Posicao.Descricao) + "', ");
            sql.Append("adicao = '" + ObtenhaTextoToBD(receita.Longe.OlhoEsquerdo.Adicao) + "', ");
            sql.Append("alt = '" + ObtenhaTextoToBD(receita.Longe.OlhoEsquerdo.ALT) + "', ");
            sql.Append("cil = '" + ObtenhaTextoToBD(receita.Longe.OlhoEsquerdo.CIL) + "', ");
            sql.Append("curva = '" + ObtenhaTextoToBD(receita.Longe.OlhoEsquerdo.Curva) + "', ");
            sql.Append("diametro = '" + ObtenhaTextoToBD(receita.Longe.OlhoEsquerdo.Diametro) + "', ");
            sql.Append("dnp = '" + ObtenhaTextoToBD(receita.Longe.OlhoEsquerdo.DNP) + "', ");
            sql.Append("eixo = '" + ObtenhaTextoToBD(receita.Longe.OlhoEsquerdo.Eixo) + "', ");
            sql.Append("esf = '" + ObtenhaTextoToBD(receita.Longe.OlhoEsquerdo.ESF) + "' ");
            sql.Append("WHERE codigoreceita = " + receita.Codigo.ToString() + " AND codigo = " + receita.Longe.OlhoEsquerdo.Codigo.ToString());
            this.ObtenhaComando(sql.ToString()).Execute();
        }

        /// <summary>
        /// Near right-eye update. definicaoocular is also rewritten from receita.Perto.Posicao.
        /// </summary>
        private void AlterarPrescricaoPertoOD(IPrescricao receita)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("UPDATE detalhereceita SET posicaoocular = '" + ObtenhaTextoToBD(receita.Perto.OlhoDireito.Posicao.Descricao) + "', ");
            sql.Append("definicaoocular = '" + ObtenhaTextoToBD(receita.Perto.Posicao.Descricao) + "', ");
            sql.Append("adicao = '" + ObtenhaTextoToBD(receita.Perto.OlhoDireito.Adicao) + "', ");
            sql.Append("alt = '" + ObtenhaTextoToBD(receita.Perto.OlhoDireito.ALT) + "', ");
            sql.Append("cil = '" + ObtenhaTextoToBD(receita.Perto.OlhoDireito.CIL) + "', ");
            sql.Append("curva = '" + ObtenhaTextoToBD(receita.Perto.OlhoDireito.Curva) + "', ");
            sql.Append("diametro = '" + ObtenhaTextoToBD(receita.Perto.OlhoDireito.Diametro) + "', ");
            sql.Append("dnp = '" + ObtenhaTextoToBD(receita.Perto.OlhoDireito.DNP) + "', ");
            sql.Append("eixo = '" + ObtenhaTextoToBD(receita.Perto.OlhoDireito.Eixo) + "', ");
            sql.Append("esf = '" + ObtenhaTextoToBD(receita.Perto.OlhoDireito.ESF) + "' ");
            sql.Append("WHERE codigoreceita = " + receita.Codigo.ToString() + " AND codigo = " + receita.Perto.OlhoDireito.Codigo.ToString());
            this.ObtenhaComando(sql.ToString()).Execute();
        }

        /// <summary>
        /// Near left-eye update, matched by OlhoEsquerdo.Codigo and the header code.
        /// </summary>
        private void AlterarPrescricaoPertoOE(IPrescricao receita)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("UPDATE detalhereceita SET posicaoocular = '" + ObtenhaTextoToBD(receita.Perto.OlhoEsquerdo.Posicao.Descricao) + "', ");
            sql.Append("definicaoocular = '" + ObtenhaTextoToBD(receita.Perto.Posicao.Descricao) + "', ");
            sql.Append("adicao = '" + ObtenhaTextoToBD(receita.Perto.OlhoEsquerdo.Adicao) + "', ");
            sql.Append("alt = '" + ObtenhaTextoToBD(receita.Perto.OlhoEsquerdo.ALT) + "', ");
            sql.Append("cil = '" + ObtenhaTextoToBD(receita.Perto.OlhoEsquerdo.CIL) + "', ");
            sql.Append("curva = '" + ObtenhaTextoToBD(receita.Perto.OlhoEsquerdo.Curva) + "', ");
            sql.Append("diametro = '" + ObtenhaTextoToBD(receita.Perto.OlhoEsquerdo.Diametro) + "', ");
            sql.Append("dnp = '" + ObtenhaTextoToBD(receita.Perto.OlhoEsquerdo.DNP) + "', ");
            sql.Append("eixo = '" + ObtenhaTextoToBD(receita.Perto.OlhoEsquerdo.Eixo) + "', ");
            sql.Append("esf = '" + ObtenhaTextoToBD(receita.Perto.OlhoEsquerdo.ESF) + "' ");
            sql.Append("WHERE codigoreceita = " + receita.Codigo.ToString() + " AND codigo = " + receita.Perto.OlhoEsquerdo.Codigo.ToString());
            this.ObtenhaComando(sql.ToString()).Execute();
        }

        /// <summary>
        /// Matches by header code alone, so every acuidadevisual row of this prescription receives
        /// the same values.
        /// </summary>
        private void AlterarAcuidadeVisual(IPrescricao receita)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("UPDATE acuidadevisual SET oculosod = '" + ObtenhaTextoToBD(receita.AcuidadeVisual.OculosOD) + "', ");
            sql.Append("oculosoe = '" + ObtenhaTextoToBD(receita.AcuidadeVisual.OculosOE) + "', ");
            sql.Append("semoculosod = '" + ObtenhaTextoToBD(receita.AcuidadeVisual.SemOculosOD) + "', ");
            sql.Append("semoculosoe = '" + ObtenhaTextoToBD(receita.AcuidadeVisual.SemOculosOE) + "', ");
            sql.Append("lentecontatood = '" + ObtenhaTextoToBD(receita.AcuidadeVisual.LenteContatoOD) + "', ");
            sql.Append("lentecontatooe = '" + ObtenhaTextoToBD(receita.AcuidadeVisual.LenteContatoOE) + "' ");
            sql.Append("WHERE codigoreceita = " + receita.Codigo.ToString());
            this.ObtenhaComando(sql.ToString()).Execute();
        }

        /// <summary>
        /// Obtém o BMO
        /// </summary>
        /// <param name="cursor"></param>
        /// <returns>IPrescricao</returns>
        private IPrescricao ObtenhaBMO(ICursor cursor)
        {
            // Fills the header fields from the cursor's current row, then issues more queries. The
            // prescriber and patient come from the person mappers, followed by the detail rows and
            // the acuidade row.
            IPrescricao receita = CriadorPrescricao.CriePrescricao();
            receita.Codigo = cursor.ObtenhaLongo("codigo");
            // The stored date is passed through ObtenhaDataFromBD, so DateTime.MinValue comes back
            // as null.
            receita.DataPrescricao = ObtenhaDataFromBD(cursor.ObtenhaData("data"));
            receita.Tipo = EnumeradorAbstrato<ETipoPrescricao>.ObtenhaItem(cursor.ObtenhaShort("tipo"));
            receita.Prescritor = CriadorMapeadorAtributosPessoa.CrieMapeadorPrescritor()
                .Consultar(cursor.ObtenhaLongo("codigomedico"));
            receita.Paciente = CriadorMapeadorAtributosPessoa.CrieMapeadorPaciente()
                .Consultar(cursor.ObtenhaLongo("codigopaciente"));
            receita.FonteArmacao = EnumeradorAbstrato<EFonteArmacao>.ObtenhaItem(cursor.ObtenhaShort("fontearmacao"));
            // A stored 0 maps back to null, which matches the writers that store 0 when no lens
            // type is set. Any other value is looked up among the enumeration items.
            receita.TipoLenteOculos = cursor.ObtenhaShort("tipolenteoculos") == 0 ? null :
                EnumeradorAbstrato<ETipoLenteOculos>.ObtenhaItem(cursor.ObtenhaShort("tipolenteoculos"));
            // Details and acuidade are both queried by receita.Codigo, so the code must be set
            // first, as it is at the top of this method.
            PreenchaDetalhesPrescricao(ref receita);
            receita.AcuidadeVisual = ObtenhaAcuidadeVisual(receita);
            return receita;
        }

        /// <summary>
        /// Obtém a Acuidade Visual da Prescrição.
        /// </summary>
        /// <param name="receita">IPrescricao</param>
        /// <returns>IAcuidadeVisual</returns>
        private IAcuidadeVisual ObtenhaAcuidadeVisual(IPrescricao receita)
        {
            // Reads this prescription's acuidade row. When none exists the result is null, and
            // SalvarPrescricao and AlterarPrescricao then skip acuidade for it.
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT codigo, oculosod, oculosoe, semoculosod, semoculosoe, lentecontatood, lentecontatooe, codigoreceita ");
            sql.Append("FROM acuidadevisual WHERE codigoreceita = " + receita.Codigo.ToString());

            ICursor cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor();
            IAcuidadeVisual acuidadeVisual = null;
            using (cursor)
            {
                // Only the first row is read, so if several rows share the header code the others
                // are ignored.
                if (cursor.Proximo())
                {
                    acuidadeVisual = CriadorPrescricao.CrieAcuidadeVisual();
                    acuidadeVisual.Codigo = cursor.ObtenhaLongo("codigo");
                    acuidadeVisual.OculosOD = cursor.ObtenhaString("oculosod");
                    acuidadeVisual.OculosOE = cursor.ObtenhaString("oculosoe");
                    acuidadeVisual.SemOculosOD = cursor.ObtenhaString("semoculosod");
                    acuidadeVisual.SemOculosOE = cursor.ObtenhaString("semoculosoe");
                    acuidadeVisual.LenteContatoOD = cursor.ObtenhaString("lentecontatood");
                    acuidadeVisual.LenteContatoOE = cursor.ObtenhaString("lentecontatooe");
                }
                // Returning inside the using block still disposes the cursor, whether or not a row
                // was found.
                return acuidadeVisual;
            }
        }

        /// <summary>
        /// Obtém os detalhes da prescrição (longe e perto)
        /// </summary>
        /// <param name="receita">IPrescricao</param>
        public void PreenchaDetalhesPrescricao(ref IPrescricao receita)
        {
            // Loads the header's detail rows into four slots. definicaoocular is compared with the
            // Longe id; anything else goes to Perto. posicaoocular is compared with the Direito
            // id; anything else goes to the left eye. receita.Longe, receita.Perto and their eye
            // objects must be non-null before a matching row arrives, since each branch first
            // writes to the existing eye object.
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT codigo, posicaoocular, definicaoocular, adicao, alt, cil, curva, diametro, dnp, eixo, esf ");
            sql.Append("FROM detalhereceita WHERE codigoreceita = " + receita.Codigo.ToString());

            // If two rows fall into the same slot, the later row overwrites the earlier one.
            using (ICursor cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                while (cursor.Proximo())
                {
                    //LONGE
                    if (cursor.ObtenhaString("definicaoocular").Equals(EDefinicaoOcular.Longe.Id))
                    {
                        //Olho Direito LONGE
                        if (cursor.ObtenhaString("posicaoocular").Equals(EPosicaoOcular.Direito.Id))
                        {
                            receita.Longe.OlhoDireito.Codigo = cursor.ObtenhaLongo("codigo");
                            // The eye object is replaced by one built from the current row by
                            // MapeadorDefinicaoOcular. Its position is then set on the new object.
                            receita.Longe.OlhoDireito = MapeadorDefinicaoOcular.ObtemObjetoNegocio(cursor);
                            receita.Longe.OlhoDireito.Posicao = EPosicaoOcular.Direito;
                            // Setting the part's Posicao lets a later save or update write
                            // definicaoocular from it.
                            receita.Longe.Posicao = EDefinicaoOcular.Longe;
                        }
                        //Olho Esquerdo LONGE
                        else
                        {
                            receita.Longe.OlhoEsquerdo.Codigo = cursor.ObtenhaLongo("codigo");
                            receita.Longe.OlhoEsquerdo = MapeadorDefinicaoOcular.ObtemObjetoNegocio(cursor);
                            receita.Longe.OlhoEsquerdo.Posicao = EPosicaoOcular.Esquerdo;
                            // A left-eye row also marks the Longe part, so a prescription with
                            // only a left distance eye still gets its part definition.
                            receita.Longe.Posicao = EDefinicaoOcular.Longe;
                        }
                    }
                    //PERTO
                    else
                    {
                        //Olho Direito PERTO
                        if (cursor.ObtenhaString("posicaoocular").Equals(EPosicaoOcular.Direito.Id))
                        {
                            receita.Perto.OlhoDireito.Codigo = cursor.ObtenhaLongo("codigo");
                            receita.Perto.OlhoDireito = MapeadorDefinicaoOcular.ObtemObjetoNegocio(cursor);
                            receita.Perto.OlhoDireito.Posicao = EPosicaoOcular.Direito;
                            // Near rows set Perto's definition the same way, so
                            // AlterarPrescricaoPertoOD can write it back.
                            receita.Perto.Posicao = EDefinicaoOcular.Perto;
                        }
                        //Olho Esquerdo PERTO
                        else
                        {
                            receita.Perto.OlhoEsquerdo.Codigo = cursor.ObtenhaLongo("codigo");
                            receita.Perto.OlhoEsquerdo = MapeadorDefinicaoOcular.ObtemObjetoNegocio(cursor);
                            receita.Perto.OlhoEsquerdo.Posicao = EPosicaoOcular.Esquerdo;
                            // Near left-eye rows likewise mark the Perto part.
                            receita.Perto.Posicao = EDefinicaoOcular.Perto;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Counts the acuidade rows of the header. A count above 0 means one exists; a cursor with
        /// no row gives false.
        /// </summary>
        private bool ExisteAcuidadeVisual(IPrescricao receita)
        {
            string sql = "SELECT COUNT(codigo) AS count FROM acuidadevisual WHERE codigoreceita = " + receita.Codigo.ToString();
            ICursor cursor = this.ObtenhaComando(sql).ObtenhaCursor();
            using (cursor)
            {
                if (cursor.Proximo())
                    return cursor.ObtenhaLongo("count") > 0;
            }
            return false;
        }

        private long ObtenhaUltimoCodigo()
        {
            // currval with pg_get_serial_sequence resolves the sequence behind receita.codigo and
            // returns the value last drawn from it in this session, so it must follow the insert
            // on the same connection.
            string sql = "SELECT currval(pg_get_serial_sequence('receita', 'codigo')) AS maxcod";

            using (ICursor cursor = this.ObtenhaComando(sql).ObtenhaCursor())
            {
                if (cursor.Proximo()) return cursor.ObtenhaLongo("maxcod");
            }
            // Returns 0 when the cursor yields no row, which the detail inserts would then write
            // as their codigoreceita.
            return 0;
        }

        /// <summary>
        /// A missing date, or one equal to DateTime.MinValue, becomes unquoted NULL. Any other date
        /// becomes a quoted year-month-day literal with the time of day dropped.
        /// </summary>
        private string ObtenhaDataToBD(Nullable<DateTime> data)
        {
            if (!data.HasValue || data.Equals(DateTime.MinValue))
                return "NULL";
            else
                return "'" + data.Value.ToString("yyyy-MM-dd") + "'";
        }

        /// <summary>
        /// Reverses ObtenhaDataToBD: DateTime.MinValue becomes null, and any other value is kept as
        /// it is.
        /// </summary>
        private Nullable<DateTime> ObtenhaDataFromBD(DateTime data)
        {
            if (data.Equals(DateTime.MinValue))
                return null;
            else
                return data;
        }

        /// <summary>
        /// Obtém o texto para gravar entre aspas no banco de dados
        /// </summary>
        /// <param name="valor"></param>
        /// <returns>Texto com aspas simples duplicadas</returns>
        private static string ObtenhaTextoToBD(object valor)
        {
            // A null value becomes the empty string, so it is stored as '' rather than NULL.
            if (valor == null)
                return string.Empty;
            // Each single quote is doubled so the text stays inside its quoted literal, e.g. it's
            // becomes it''s.
            return valor.ToString().Replace("'", "''");
        }
        #endregion

    }
}
