/*
 * Maps freight records between the fretes table and IFrete objects. A read selects one row by code
 * through the shared column list, fills the scalar fields from the cursor, and loads the carrier
 * and driver through their own mappers, so each read brings in further lookups. An insert first
 * draws a code from the fretes_codigo_seq sequence, then builds literal SQL through
 * UtilitarioConstrucaoConsulta; updates and deletes are keyed on the object's Codigo. Each write
 * records a log entry through the log mapper once the statement returns, whether or not a row was
 * affected.
 */
using System;
using System.Text;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Papel;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
using GalraRex.PrototipoCriador.Criadores.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Persistencia;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;

namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao
{
    public class MapeadorFrete : MapeadorAbstrato, IMapeadorFrete
    {
        protected override void iniciar()
        {
            
        }

        /// <summary>
        /// Returns null when no row has the given code. The finally block disposes the cursor on
        /// every path, including the early return and any exception raised while filling the
        /// object.
        /// </summary>
        public IFrete ObtenhaFrete(long codigo)
        {
            string consulta;
            consulta = MontaConsultaPorCodigo(codigo);
            ICursor cursor = ObtenhaComando(consulta).ObtenhaCursor(500);

            IFrete objeto = null;

            try
            {
                // Only the first row is read; any further rows are ignored.
                if (cursor.Proximo())
                {

                    objeto = CriadorFrete.Crie();
                    objeto.Codigo = cursor.ObtenhaInteiro("codigo");
                    objeto.DataDespacho = cursor.ObtenhaData("data_despacho");
                    // The carrier and driver are each loaded by a separate lookup in another
                    // mapper, using the foreign codes stored on this row.
                    objeto.Transportadora = MapeadorTransportadora().ObtenhaTransportadora(cursor.ObtenhaInteiro("codigo_transportadora"));
                    objeto.Motorista = MapeadorFuncionario().ObtenhaFuncionario(cursor.ObtenhaInteiro("codigo_motorista"));
                    objeto.PlacaVeiculo = cursor.ObtenhaString("placa_veiculo_transportadora");
                    objeto.UnidadeFederalVeiculo = cursor.ObtenhaString("uf_veiculo_transportadora");
                    objeto.Valor = cursor.ObtenhaDecimal("valor_frete");
                    objeto.Redespacho = cursor.ObtenhaString("redespacho");
                    // Boolean.Parse accepts only the text true or false, in any case and with
                    // surrounding whitespace. Any other text throws FormatException, which
                    // propagates after the finally block has disposed the cursor.
                    objeto.PorContaDoEmitente = Boolean.Parse(cursor.ObtenhaString("frete_por_conta_do_emitente"));

                    return objeto;
                }
            }
            finally
            {
                if (cursor != null)
                {
                    cursor.Dispose();
                }
            }

            return objeto;
        }

        /// <summary>
        /// Returns the new code when the insert affects a row, otherwise 0. It also returns 0, with
        /// nothing inserted, when the sequence query yields no row.
        /// </summary>
        public long Salve(IFrete frete)
        {

            // A PostgreSQL nextval is not undone on rollback or failure, so a failed insert leaves
            // a gap in the codes.
            long proximoCodigo = ObtenhaProximoCodigo();

            if (proximoCodigo == 0)
                return 0L;

            // The code is written onto the caller's object before the insert, so it stays set even
            // when the insert fails or affects no row.
            frete.Codigo = proximoCodigo;

            StringBuilder strSQL = new StringBuilder();

            strSQL.Append(" INSERT INTO fretes ");
            strSQL.Append(" (codigo, ");
            strSQL.Append(" codigo_transportadora, ");
            strSQL.Append(" codigo_motorista, ");
            strSQL.Append(" data_despacho, ");
            strSQL.Append(" placa_veiculo_transportadora, ");
            strSQL.Append(" uf_veiculo_transportadora, ");
            strSQL.Append(" valor_frete, ");
            strSQL.Append(" redespacho, ");
            strSQL.Append(" frete_por_conta_do_emitente) ");

            strSQL.Append(" VALUES (");
            strSQL.Append(string.Format("{0}, ", frete.Codigo));
            // A missing carrier or driver is written as the SQL null keyword instead of a code.
            // Every other value goes through a formatting helper that returns its SQL literal
            // text.
            strSQL.Append(string.Format("{0}, ", (frete.Transportadora == null ? "null" : UtilitarioConstrucaoConsulta.Formatar(frete.Transportadora.Codigo))));
            strSQL.Append(string.Format("{0}, ", (frete.Motorista == null ? "null" : UtilitarioConstrucaoConsulta.Formatar(frete.Motorista.Codigo))));
            strSQL.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.FormatarComoData(frete.DataDespacho)));
            strSQL.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.FormatarIgnorarEmBranco(frete.PlacaVeiculo)));
            strSQL.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.FormatarIgnorarEmBranco(frete.UnidadeFederalVeiculo)));
            strSQL.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(frete.Valor)));
            strSQL.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.FormatarIgnorarEmBranco(frete.Redespacho)));
            strSQL.Append(string.Format("{0}) ", UtilitarioConstrucaoConsulta.Formatar(frete.PorContaDoEmitente)));

            int resultado = ObtenhaComando(strSQL.ToString()).Execute();

            // The log entry is written whether or not a row was inserted; an exception from
            // Execute skips it.
            CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Incluindo " + (null==frete ? null : frete.ToString()), this.GetType().Name);

            if (resultado > 0)
            {
                return frete.Codigo;
            }
            return 0;

        }

        /// <summary>
        /// Overwrites every column except codigo on the row matching frete.Codigo. It returns true
        /// only when at least one row was changed.
        /// </summary>
        public bool Altere(IFrete frete)
        {
            StringBuilder strSQL = new StringBuilder();

            strSQL.Append(" UPDATE fretes SET ");
            strSQL.Append(string.Format(" codigo_transportadora = {0}, ", (frete.Transportadora == null ? "null" : UtilitarioConstrucaoConsulta.Formatar(frete.Transportadora.Codigo))));
            strSQL.Append(string.Format(" codigo_motorista = {0}, ", (frete.Motorista == null ? "null" : UtilitarioConstrucaoConsulta.Formatar(frete.Motorista.Codigo))));
            strSQL.Append(string.Format(" data_despacho = {0}, ", UtilitarioConstrucaoConsulta.FormatarComoData(frete.DataDespacho)));
            strSQL.Append(string.Format(" placa_veiculo_transportadora = {0}, ", UtilitarioConstrucaoConsulta.FormatarIgnorarEmBranco(frete.PlacaVeiculo)));
            strSQL.Append(string.Format(" uf_veiculo_transportadora = {0}, ", UtilitarioConstrucaoConsulta.FormatarIgnorarEmBranco(frete.UnidadeFederalVeiculo)));
            strSQL.Append(string.Format(" valor_frete = {0}, ", UtilitarioConstrucaoConsulta.Formatar(frete.Valor)));
            strSQL.Append(string.Format(" redespacho = {0}, ", UtilitarioConstrucaoConsulta.FormatarIgnorarEmBranco(frete.Redespacho)));
            strSQL.Append(string.Format(" frete_por_conta_do_emitente = {0} ", UtilitarioConstrucaoConsulta.Formatar(frete.PorContaDoEmitente)));
            strSQL.Append(string.Format(" WHERE codigo = {0} ", frete.Codigo));

            int resultado = ObtenhaComando(strSQL.ToString()).Execute();

            CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Alterando " + (null == frete ? null : frete.ToString()), this.GetType().Name);

            if (resultado > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes by code only and returns false when no row had that code; the log entry is
        /// written in either case.
        /// </summary>
        public bool Exclua(IFrete frete)
        {
            string strSQL = "DELETE FROM fretes WHERE codigo = " + frete.Codigo;

            int resultado = ObtenhaComando(strSQL).Execute();
            CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Excluindo " + (null == frete ? null : frete.ToString()), this.GetType().Name);

            return resultado > 0;
        }

        /// <summary>
        /// Holds the column list shared by reads. Each fragment starts with a space so that WHERE
        /// text appended later stays separated from FROM fretes.
        /// </summary>
        private string ConsultaBase()
        {
            StringBuilder SQL = new StringBuilder();
            SQL.Append(" SELECT codigo, codigo_motorista, codigo_transportadora, ");
            SQL.Append("        data_despacho, placa_veiculo_transportadora, ");
            SQL.Append("        uf_veiculo_transportadora, valor_frete, redespacho, ");
            SQL.Append("        frete_por_conta_do_emitente ");
            SQL.Append(" FROM   fretes ");
            return SQL.ToString();
        }

        /// <summary>
        /// Appends the code filter to ConsultaBase; for example, code 42 yields the base SELECT
        /// followed by WHERE codigo = 42 ORDER BY codigo.
        /// </summary>
        private string MontaConsultaPorCodigo(long codigo)
        {
            StringBuilder SQL = new StringBuilder();
            SQL.Append(string.Format(" WHERE codigo = {0}", codigo));
            SQL.Append(" ORDER BY codigo ");

            return (ConsultaBase() + SQL);
        }

        /// <summary>
        /// Related mappers are obtained from their factories on every call rather than held in
        /// fields.
        /// </summary>
        private IMapeadorFuncionario MapeadorFuncionario()
        {
            return CriadorMapeadorFuncionario.CrieMapeadorFuncionario();
        }

        private IMapeadorTransportadora MapeadorTransportadora()
        {
            return CriadorMapeadorTransportadora.Crie();
        }

        /// <summary>
        /// Advances the PostgreSQL sequence even if the later insert fails. It returns 0 only when
        /// the cursor yields no row, and Salve treats that 0 as failure.
        /// </summary>
        private long ObtenhaProximoCodigo()
        {
            string consulta;
            consulta = "SELECT NEXTVAL('fretes_codigo_seq') as proximo_codigo";
            using (ICursor cursor = ObtenhaComando(consulta).ObtenhaCursor(500))
            {
                if (cursor.Proximo())
                {
                    return cursor.ObtenhaInteiro("proximo_codigo");
                }
            }
            return 0;
        }
    }
}
