/*
 * Reads and writes service orders in the ordemservico table. Each SQL statement is built as a
 * string, with values inlined into it, and run through ObtenhaComando. Saving, changing and
 * deleting an order cascades to its prescription (through the prescription mapper), its
 * traceability items (through the traceability mapper) and its history rows (with inline SQL).
 * Reads walk a cursor, fill the scalar fields, and fetch related laboratory, prescription,
 * movement, prescriber and patient objects through other mappers and facades, one call per row.
 * Search methods build JOIN and WHERE fragments in private helpers and append them after "FROM
 * ordemservico os". Dates and times pass between DateTime.MinValue or null in code and SQL NULL in
 * the table.
 */
namespace JalreDex.FachadaPersistencia.Mapeadores
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using GalraRex.PrototipoCriador.Criadores.Fachada;
    using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
    using GalraRex.PrototipoCriador.Uteis.Enumeradores;
    using DradaRix.PrototipoCriador.Criadores.DominioProblema;
    using DradaRix.PrototipoCriador.Criadores.Fachada;
    using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
    using DradaRix.PrototipoCriador.Uteis.Enumeradores;
    using JalteTia.Enumeradores;
    using JalteTia.Persistencia.ConexaoBancoDados;
    using JalreDex.FachadaPersistencia.Mapeadores.Criadores;
    using JalreDex.FachadaPersistencia.Mapeadores.Interfaces;
    using JalreDex.PrototipoCriador.Criadores.DominioProblema;
    using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Persistencia.Interfaces;

    /// <summary>
    /// Persistence mapper for service orders. iniciar has no setup to do, so every method works
    /// only through the inherited command and cursor helpers and the creator classes.
    /// </summary>
    public class MapeadorOrdemServicoPrescricao : MapeadorAbstrato, IMapeadorOrdemServicoPrescricao
    {
        /// <summary>
        ///     Inicia as configurações do mapeador Ordem Serviço.
        /// </summary>
        protected override void iniciar()
        {
        }

        #region IMapeadorOrdemServicoPrescricao Members

        /// <summary>
        ///     Salva uma ordem de serviço.
        /// </summary>
        /// <param name="ordemServico"> Ordem de Serviço a ser salva </param>
        /// <returns> Ordem de serviço salva </returns>
        public IOrdemServico Salvar(IOrdemServico ordemServico)
        {
            // When the order uses a copy of a prescription, the prescription it already holds is
            // referenced as is. Otherwise the prescription is saved first, so that the code it
            // returns is the one written to codigoreceita below.
            if (!ordemServico.UtilizaCopiaPrescricao)
                ordemServico.Prescricao = this.SalvarPrescricao(ordemServico.Prescricao);

            // Column order in the INSERT must match the value order appended below. Text fields
            // pass through EscapeTexto and dates through ObtenhaDataToBD, so an unset date is
            // written as NULL.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO ordemservico (descricao, data, codigoreceita, codigolaboratorio, dataenvio, dataprevisao, ");
            strSql.Append("horaprevisao, dataretorno, dataentrega, empresa, sequencia, status, observacao, receitautilizacopia) ");
            strSql.Append("VALUES ('" + EscapeTexto(ordemServico.Descricao) + "', " + this.ObtenhaDataToBD(ordemServico.Data) + ", ");
            strSql.Append(ordemServico.Prescricao.Codigo.ToString() + ", " + ordemServico.Laboratorio.Codigo.ToString() + ", ");
            strSql.Append(this.ObtenhaDataToBD(ordemServico.DataEnvio) + ", " + this.ObtenhaDataToBD(ordemServico.DataPrevisao) + ", ");
            strSql.Append(ObtenhaHoraToBD(ordemServico.HoraPrevisao) + ", ");
            strSql.Append(this.ObtenhaDataToBD(ordemServico.DataRetorno) + ", " + this.ObtenhaDataToBD(ordemServico.DataEntrega) + ", ");
            strSql.Append(ordemServico.Movimentacao.Empresa.Codigo.ToString() + ", " + ordemServico.Movimentacao.Sequencia.ToString() + ", ");
            strSql.Append(ordemServico.Status.Id.ToString() + ", '" + EscapeTexto(ordemServico.Observacao) + "', '");
            // bool.ToString gives "True" or "False", which is written inside quotes as the value
            // of receitautilizacopia.
            strSql.Append(ordemServico.UtilizaCopiaPrescricao.ToString() + "')");

            this.ObtenhaComando(strSql.ToString()).Execute();

            // The new number is the one the insert drew from the table's sequence in this connection.
            // Traceability items and history are saved only after this, because both are keyed by
            // the order number.
            ordemServico.Codigo = this.ObtenhaUltimoCodigo();
            // Both calls replace whatever rows exist for the number and return the saved lists. A
            // null list on the order comes back as an empty list without touching the table.
            ordemServico.Rastreabilidades = this.SalvarRastreabilidades(ordemServico);
            ordemServico.Historico = this.SalvarHistoricoServico(ordemServico);
            return ordemServico;
        }

        /// <summary>
        ///     Exclui uma ordem de serviço no BD.
        /// </summary>
        /// <param name="ordemServico"> Ordem de serviço a ser excluída. </param>
        /// <returns> TRUE caso seja excluida com sucesso, do contrário FALSE. </returns>
        public bool Excluir(IOrdemServico ordemServico)
        {
            // History and traceability rows refer to the order number, so they are removed before
            // the order row itself.
            this.ExcluirHistoricoOrdemServico(ordemServico);
            this.ExcluirRastreabilidades(ordemServico);

            StringBuilder strSql = new StringBuilder(String.Format("DELETE FROM ordemservico WHERE numero = {0}", ordemServico.Codigo));
            this.ObtenhaComando(strSql.ToString()).Execute();
            // Returns true whenever the statements run without throwing. The result does not
            // depend on how many rows were deleted.
            return true;
        }


        /// <summary>
        ///     Altera uma ordem de serviço no persistência.
        /// </summary>
        /// <param name="ordemServico"> Ordem de Serviço para alterar. </param>
        /// <returns> Ordem de serviço alterada. </returns>
        public IOrdemServico Alterar(IOrdemServico ordemServico)
        {
            // Unlike Salvar, the prescription is always updated here, whatever the value of
            // UtilizaCopiaPrescricao, and no new prescription code is produced.
            this.AlterarPrescricao(ordemServico.Prescricao);

            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE ordemservico SET descricao = '" + EscapeTexto(ordemServico.Descricao) + "', ");
            strSql.Append("data = " + this.ObtenhaDataToBD(ordemServico.Data) + ", ");
            strSql.Append("codigoreceita = " + ordemServico.Prescricao.Codigo.ToString() + ", ");
            strSql.Append("codigolaboratorio = " + ordemServico.Laboratorio.Codigo.ToString() + ", ");
            strSql.Append("dataenvio = " + this.ObtenhaDataToBD(ordemServico.DataEnvio) + ", ");
            strSql.Append("dataprevisao = " + this.ObtenhaDataToBD(ordemServico.DataPrevisao) + ", ");
            strSql.Append("horaprevisao = " + ObtenhaHoraToBD(ordemServico.HoraPrevisao) + ", ");
            strSql.Append("dataretorno = " + this.ObtenhaDataToBD(ordemServico.DataRetorno) + ", ");
            strSql.Append("dataentrega = " + this.ObtenhaDataToBD(ordemServico.DataEntrega) + ", ");
            strSql.Append("empresa = " + ordemServico.Movimentacao.Empresa.Codigo.ToString() + ", ");
            strSql.Append("sequencia = " + ordemServico.Movimentacao.Sequencia.ToString() + ", ");
            strSql.Append("status = " + ordemServico.Status.Id.ToString() + ", ");
            strSql.Append("observacao = '" + EscapeTexto(ordemServico.Observacao) + "', ");
            strSql.Append("receitautilizacopia = '" + ordemServico.UtilizaCopiaPrescricao.ToString());
            // The WHERE clause uses the order's existing Codigo, so the order must already have
            // been saved for any row to change.
            strSql.Append("' WHERE numero = " + ordemServico.Codigo.ToString());

            this.ObtenhaComando(strSql.ToString()).Execute();

            // Traceability and history are rewritten in full. Existing rows for the order are
            // deleted and the current lists inserted again, as in Salvar.
            ordemServico.Rastreabilidades = this.SalvarRastreabilidades(ordemServico);
            ordemServico.Historico = this.SalvarHistoricoServico(ordemServico);
            return ordemServico;
        }

        /// <summary>
        ///     Consulta todas as Ordens de Serviço.
        /// </summary>
        /// <returns> Lista que contém todas as Ordens de Serviço </returns>
        public IList<IOrdemServico> ConsultarTodas(IMovimentacao movimentacao)
        {
            // A null movement yields an empty list and no query is run.
            if (movimentacao == null)
                return new List<IOrdemServico>();

            IList<IOrdemServico> lstOS = new List<IOrdemServico>();
            IOrdemServico ordemServico;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT numero, descricao, data, codigoreceita, codigolaboratorio, dataenvio, dataprevisao, ");
            strSql.Append("horaprevisao, dataretorno, dataentrega, empresa, sequencia, status, observacao, receitautilizacopia ");
            strSql.Append("FROM ordemservico WHERE empresa = " + movimentacao.Empresa.Codigo.ToString());
            strSql.Append(" AND sequencia = " + movimentacao.Sequencia.ToString());
            // Rows are returned in ascending order number, limited to the given movement's company
            // and sequence.
            strSql.Append(" ORDER BY numero");

            using (var cursor = this.ObtenhaComando(strSql.ToString()).ObtenhaCursor())
            {
                while (cursor.Proximo())
                {
                    ordemServico = CriadorConceitosRastreabilidade.CrieOrdemServico();
                    ordemServico.Codigo = cursor.ObtenhaLongo("numero");
                    ordemServico.Descricao = cursor.ObtenhaString("descricao");
                    ordemServico.Data = this.ObtenhaDataFromBD(cursor.ObtenhaData("data"));
                    ordemServico.DataEnvio = this.ObtenhaDataFromBD(cursor.ObtenhaData("dataenvio"));
                    ordemServico.DataPrevisao = this.ObtenhaDataFromBD(cursor.ObtenhaData("dataprevisao"));
                    ordemServico.HoraPrevisao = this.ObtenhaHoraFromBD(cursor.ObtenhaData("horaprevisao"));
                    ordemServico.DataRetorno = this.ObtenhaDataFromBD(cursor.ObtenhaData("dataretorno"));
                    ordemServico.DataEntrega = this.ObtenhaDataFromBD(cursor.ObtenhaData("dataentrega"));
                    ordemServico.Status = EnumeradorAbstrato<EStatusOrdemServico>.ObtenhaItem(cursor.ObtenhaShort("status"));
                    ordemServico.Observacao = cursor.ObtenhaString("observacao");
                    // The column is read as a raw value and cast directly to bool, so it must come
                    // back from the database as a boolean.
                    ordemServico.UtilizaCopiaPrescricao = (bool)cursor.ObtenhaValor("receitautilizacopia");
                    // Prescription and laboratory are loaded with one query each for every row, so
                    // the cost grows with the number of orders.
                    ordemServico.Prescricao = this.GetPrescricao(cursor.ObtenhaLongo("codigoreceita"));
                    ordemServico.Laboratorio = this.GetLaboratorio(cursor.ObtenhaLongo("codigolaboratorio"));
                    // The caller's movement object is shared by every returned order instead of
                    // being loaded again.
                    ordemServico.Movimentacao = movimentacao;
                    
                    // Traceability and history are loaded eagerly here, so each order in the list
                    // carries its full child data.
                    ordemServico.Rastreabilidades = this.ObtenhaRastreabilidades(ordemServico);
                    ordemServico.Historico = this.ObtenhaHistoricoServico(ordemServico);
                    lstOS.Add(ordemServico);
                }
            }
            return lstOS;
        }

        /// <summary>
        /// args goes straight to MontaSQLOrdemServicoPorFiltro. It must hold the filter kind, the
        /// search value, and two date entries, in that order, or indexing there fails.
        /// </summary>
        public IList<IOrdemServico> ObtenhaOrdensServico(IEmpresa empresa, params object[] args)
        {
            IList<IOrdemServico> lstOS = new List<IOrdemServico>();
            IOrdemServico pOrdemServico;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT os.numero, os.data, os.dataentrega, os.status, os.descricao, os.codigolaboratorio, os.codigoreceita, os.empresa, os.sequencia ");
            strSql.Append("FROM ordemservico os ");
            strSql.Append(MontaSQLOrdemServicoPorFiltro(args));
            // The company condition is appended with AND, so it relies on the filter fragment
            // having opened a WHERE clause.
            strSql.Append(" AND os.empresa = " + empresa.Codigo.ToString());

            // Each row becomes an order through ObtenhaBMO, which runs movement, laboratory and
            // prescription lookups for that row.
            using (var cursor = this.ObtenhaComando(strSql.ToString()).ObtenhaCursorDesconectado(100))
            {
                while (cursor.Proximo())
                {
                    pOrdemServico = this.ObtenhaBMO(cursor);
                    lstOS.Add(pOrdemServico);
                }
            }
            return lstOS;
        }

        /// <summary>
        /// Filters by the status of the linked movement, not the order. Rows come from
        /// MontaSQLOrdensServicoPorStatus, and the movement status is checked in memory for each
        /// row.
        /// </summary>
        public IList<IOrdemServico> ObtenhaOrdensServico(IEmpresa empresa, DateTime dataInicial, DateTime dataFinal, params EStatusMovimentacao[] args)
        {
            IList<IOrdemServico> lstOS = new List<IOrdemServico>();
            List<EStatusMovimentacao> lstStatus = new List<EStatusMovimentacao>();
            IOrdemServico pOrdemServico;
            IMovimentacao movimentacao;

            StringBuilder strSql = new StringBuilder();
            strSql.Append(this.MontaSQLOrdensServicoPorStatus(empresa, dataInicial, dataFinal));
            strSql.Append(" ORDER BY os.numero");

            var cursor = this.ObtenhaComando(strSql.ToString()).ObtenhaCursorDesconectado();
            // If no statuses are passed, the list stays empty, no row passes the Contains test,
            // and the result is empty.
            lstStatus.AddRange(args);

            using (cursor)
            {
                while (cursor.Proximo())
                {
                    // A movement lookup runs for every row the query returns, including rows that
                    // are then discarded by the status test.
                    movimentacao = this.GetMovimentacao(cursor.ObtenhaLongo("empresa"), cursor.ObtenhaLongo("sequencia"));
                    if (lstStatus.Contains(movimentacao.Status))
                    {
                        // Only the summary fields are filled: number, date, delivery date, status,
                        // description and movement. Laboratory and prescription are left as the
                        // factory created them.
                        pOrdemServico = CriadorConceitosRastreabilidade.CrieOrdemServico();
                        pOrdemServico.Codigo = cursor.ObtenhaLongo("numero");
                        pOrdemServico.Data = this.ObtenhaDataFromBD(cursor.ObtenhaData("data"));
                        pOrdemServico.DataEntrega = this.ObtenhaDataFromBD(cursor.ObtenhaData("dataentrega"));
                        pOrdemServico.Status = EnumeradorAbstrato<EStatusOrdemServico>.ObtenhaItem(cursor.ObtenhaShort("status"));
                        pOrdemServico.Descricao = cursor.ObtenhaString("descricao");
                        pOrdemServico.Movimentacao = movimentacao;
                        lstOS.Add(pOrdemServico);
                    }
                }
            }
            return lstOS;
        }

        /// <summary>
        /// Filters by the order's own status in SQL through an IN list placed after the base query
        /// from MontaSQLOrdensServicoPorStatus.
        /// </summary>
        public IList<IOrdemServico> ObtenhaOrdensServico(IEmpresa empresa, DateTime dataInicial, DateTime dataFinal, params EStatusOrdemServico[] args)
        {
            IList<IOrdemServico> lstOS = new List<IOrdemServico>();

            StringBuilder strSql = new StringBuilder();
            strSql.Append(this.MontaSQLOrdensServicoPorStatus(empresa, dataInicial, dataFinal));
            strSql.Append(" AND os.status IN (");

            // Null entries are skipped. Each Id is followed by ", ", so Ids 1 and 3 give "IN (1,
            // 3, ".
            foreach (var item in args)
                if (item != null)
                    strSql.Append(item.Id.ToString() + ", ");
            // Removing the last two characters drops the trailing ", ", so the example becomes "IN
            // (1, 3) ORDER BY os.numero".
            strSql.Remove(strSql.Length - 2, 2).Append(") ORDER BY os.numero");

            using (var cursor = this.ObtenhaComando(strSql.ToString()).ObtenhaCursorDesconectado())
            {
                while (cursor.Proximo())
                {
                    IOrdemServico pOrdemServico = this.ObtenhaBMO(cursor);
                    lstOS.Add(pOrdemServico);
                }
            }
            return lstOS;
        }

        /// <summary>
        /// Returns null when no order has the given number. With lazy loading on, only the scalar
        /// fields are filled.
        /// </summary>
        public IOrdemServico Consultar(long numeroOS)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT numero, descricao, data, codigoreceita, codigolaboratorio, dataenvio, dataprevisao, ");
            strSql.Append("horaprevisao, dataretorno, dataentrega, empresa, sequencia, status, observacao, receitautilizacopia ");
            strSql.Append("FROM ordemservico WHERE numero = " + numeroOS.ToString());

            using (var cursor = this.ObtenhaComando(strSql.ToString()).ObtenhaCursor())
            {
                if (cursor.Proximo())
                {
                    IOrdemServico ordemServico = CriadorConceitosRastreabilidade.CrieOrdemServico();
                    ordemServico.Codigo = cursor.ObtenhaLongo("numero");
                    ordemServico.Descricao = cursor.ObtenhaString("descricao");
                    ordemServico.Data = this.ObtenhaDataFromBD(cursor.ObtenhaData("data"));
                    ordemServico.DataEnvio = this.ObtenhaDataFromBD(cursor.ObtenhaData("dataenvio"));
                    ordemServico.DataPrevisao = this.ObtenhaDataFromBD(cursor.ObtenhaData("dataprevisao"));
                    ordemServico.HoraPrevisao = this.ObtenhaHoraFromBD(cursor.ObtenhaData("horaprevisao"));
                    ordemServico.DataRetorno = this.ObtenhaDataFromBD(cursor.ObtenhaData("dataretorno"));
                    ordemServico.DataEntrega = this.ObtenhaDataFromBD(cursor.ObtenhaData("dataentrega"));
                    ordemServico.Status = EnumeradorAbstrato<EStatusOrdemServico>.ObtenhaItem(cursor.ObtenhaShort("status"));
                    ordemServico.Observacao = cursor.ObtenhaString("observacao");
                    ordemServico.UtilizaCopiaPrescricao = (bool)cursor.ObtenhaValor("receitautilizacopia");

                    // When UsarLazyLoad is false, laboratory, prescription, movement, traceability
                    // and history are loaded at once. When it is true, they are left as
                    // CrieOrdemServico created them.
                    if (!this.UsarLazyLoad)
                    {
                        ordemServico.Laboratorio = this.GetLaboratorio(cursor.ObtenhaLongo("codigolaboratorio"));
                        ordemServico.Prescricao = this.GetPrescricao(cursor.ObtenhaLongo("codigoreceita"));
                        ordemServico.Movimentacao = this.GetMovimentacao(cursor.ObtenhaLongo("empresa"), cursor.ObtenhaLongo("sequencia"));
                        
                        ordemServico.Rastreabilidades = this.ObtenhaRastreabilidades(ordemServico);
                        ordemServico.Historico = this.ObtenhaHistoricoServico(ordemServico);
                    }
                    return ordemServico;
                }
                return null;
            }
        }

        /// <summary>
        /// Rows come from an inner join with rastreabilidade, so an order appears once per
        /// traceability item. Orders with no item, or with a missing prescription, patient, doctor
        /// or product, do not appear. Only orders of the given company are returned.
        /// </summary>
        public IList<IRegistroAviamentoReceituarioOptico> ObtenhaRegistrosAviamentoReceituarioOptico(
                    IEmpresa empresa, DateTime dataInicial, DateTime dataFinal)
        {
            IList<IRegistroAviamentoReceituarioOptico> lstRegistros = new List<IRegistroAviamentoReceituarioOptico>();

            StringBuilder strSql = new StringBuilder();
            // The correlated subquery takes one address code per person with LIMIT 1 and no ORDER
            // BY, so a person with several addresses gets whichever row the database returns
            // first.
            strSql.Append("SELECT os.data, os.numero AS numeroos, r.codigo AS codigoreceita, p.nome AS paciente, (SELECT e.codigoendereco FROM enderecopessoa e WHERE codigopessoa = p.codigo LIMIT 1) as codigoendereco, ");
            strSql.Append("r.tipo AS meiocompensatorio, r.tipolenteoculos, pro.marca AS marcalente, p2.nome AS medico, m.registro, os.dataentrega, rast.codigoproduto as codigoproduto ");
            strSql.Append("FROM ordemservico os ");
            strSql.Append("INNER JOIN receita r ON r.codigo = os.codigoreceita ");
            strSql.Append("INNER JOIN paciente pac ON pac.codigo = r.codigopaciente INNER JOIN pessoa p ON p.codigo = pac.codigopessoa ");
            strSql.Append("INNER JOIN medico m ON m.codigo = r.codigomedico ");
            strSql.Append("INNER JOIN pessoa p2 ON p2.codigo = m.codigopessoa ");
            strSql.Append("INNER JOIN rastreabilidade rast ON rast.numeroos = os.numero ");
            strSql.Append("INNER JOIN produto pro ON pro.codigo = rast.codigoproduto ");
            // Dates are formatted as yyyy-MM-dd, and BETWEEN includes both ends of the range.
            strSql.Append("WHERE os.data BETWEEN '" + dataInicial.ToString("yyyy-MM-dd"));
            strSql.Append("' AND '" + dataFinal.ToString("yyyy-MM-dd") + "' ");
            strSql.Append("AND os.empresa = " + empresa.Codigo.ToString() + " ");
            strSql.Append("ORDER BY os.numero");

            using (var cursor = this.ObtenhaComando(strSql.ToString()).ObtenhaCursorDesconectado())
            {
                while (cursor.Proximo())
                {
                    IRegistroAviamentoReceituarioOptico registro = CriadorConceitosRastreabilidade.CrieRegistroAviamentoReceituarioOptico();
                    registro.NumeroOS = cursor.ObtenhaLongo("numeroos");
                    registro.DataRegistro = this.ObtenhaDataFromBD(cursor.ObtenhaData("data"));
                    registro.DataEntrega = this.ObtenhaDataFromBD(cursor.ObtenhaData("dataentrega"));
                    registro.NomePaciente = cursor.ObtenhaString("paciente");

                    // The address is resolved through the address facade from the code alone. If
                    // that facade returns null, the record's address is an empty string.
                    IEndereco endereco = CriadorConceitosPessoa.CrieEndereco();
                    endereco.Codigo = cursor.ObtenhaLongo("codigoendereco");
                    endereco = CriadorFachadaEndereco.CrieFachadaEndereco().ObtenhaEndereco(endereco);
                    registro.EnderecoPaciente = endereco != null ? endereco.ToString() : "";

                    registro.Prescritor = cursor.ObtenhaString("medico");
                    registro.RegPrescritor = cursor.ObtenhaString("registro");

                    ETipoPrescricao tipoPrescricao = EnumeradorAbstrato<ETipoPrescricao>.ObtenhaItem(cursor.ObtenhaShort("meiocompensatorio"));
                    // A prescription type code that maps to no enumerator item gives an empty
                    // description instead of failing.
                    registro.MeioCompensatorio = EnumeradorAbstrato<ETipoPrescricao>.IsNull(tipoPrescricao) ? ""
                                                                             : tipoPrescricao.Descricao;

                    ETipoLenteOculos tipoLenteOculos = EnumeradorAbstrato<ETipoLenteOculos>.ObtenhaItem(cursor.ObtenhaShort("tipolenteoculos"));
                    registro.TipoLente = EnumeradorAbstrato<ETipoLenteOculos>.IsNull(tipoLenteOculos) ? ""
                                                                        : tipoLenteOculos.Descricao;

                    // The lens brand is shown as "product code - brand", for example a product 42
                    // of brand X becomes "42 - X".
                    registro.MarcaLente = cursor.ObtenhaString("codigoproduto") + " - " + cursor.ObtenhaString("marcalente");

                    // A prescription object holding only the code is passed by ref to
                    // PreenchaDetalhesPrescricao, which fills it in. Then its near and far values
                    // are copied to the record.
                    IPrescricao pPrescricao = CriadorPrescricao.CriePrescricao();
                    pPrescricao.Codigo = cursor.ObtenhaLongo("codigoreceita");

                    CriadorMapeadoresReceituarioOptico.CrieMapeadorPrescricao().PreenchaDetalhesPrescricao(ref pPrescricao);
                    registro.Perto = pPrescricao.Perto;
                    registro.Longe = pPrescricao.Longe;
                    lstRegistros.Add(registro);
                }
            }
            return lstRegistros;
        }

        /// <summary>
        /// Searches orders for the technical responsible's checklist by combining the search
        /// filter, an optional emission date range, the acceptance status, and the company.
        /// </summary>
        public IList<IOrdemServico> ObtenhaOrdensServicoCheckListResponsavelTecnico(
                        IEmpresa empresa, EFiltrosPesquisa filtro, string valorPesquisa, bool considerarOSAprovada, bool considerarOSReprovada,
                        bool considerarOSNaoAvaliada, bool considerarDataEmissao, DateTime dataInicial, DateTime dataFinal)
        {
            IList<IOrdemServico> lstOrdensDeServico = new List<IOrdemServico>();

            EFiltrosPesquisa pFiltro = filtro;
            // With considerarDataEmissao false, both dates become default(DateTime), which
            // MontaSQLOrdemServicoPorFiltro reads as "no date clause".
            DateTime pDataInicial = considerarDataEmissao ? dataInicial : default(DateTime);
            DateTime pDataFinal = considerarDataEmissao ? dataFinal : default(DateTime);
            string strSQLFiltros = this.MontaSQLOrdemServicoPorFiltro(pFiltro, valorPesquisa, pDataInicial, pDataFinal);

            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT os.numero, os.data, os.dataentrega, os.status, os.descricao, os.codigolaboratorio, ");
            strSql.Append("os.codigoreceita, os.empresa, os.sequencia, r.codigomedico, r.codigopaciente ");
            strSql.Append("FROM ordemservico os ");
            // The prescriber, registry and patient filters already join receita with alias r. The
            // join is added here only when the fragment lacks it, so alias r is declared once and
            // r.codigomedico and r.codigopaciente can always be selected.
            if (!strSQLFiltros.Contains("receita"))
                strSql.Append("INNER JOIN receita r ON r.codigo = os.codigoreceita ");
            // LEFT JOIN keeps orders that have no acceptance row, so the acceptance clause below
            // can test oa.status or the absence of a row.
            strSql.Append("LEFT JOIN ordemservicoaceiteresponsaveltecnico oa ON oa.numeroordemservico = os.numero ");
            strSql.Append(strSQLFiltros);
            // The acceptance clause starts with AND, so it is appended after the filter fragment
            // that opens the WHERE clause.
            strSql.Append(this.MontaSQLOrdemServicoAceiteResponsavelTecnico(considerarOSAprovada, considerarOSReprovada, considerarOSNaoAvaliada));
            strSql.Append(" AND os.empresa = " + empresa.Codigo.ToString());

            using (var cursor = this.ObtenhaComando(strSql.ToString()).ObtenhaCursorDesconectado(100))
            {
                while (cursor.Proximo())
                {
                    IOrdemServico ordemServico = CriadorConceitosRastreabilidade.CrieOrdemServico();
                    ordemServico.Codigo = cursor.ObtenhaLongo("numero");
                    ordemServico.Data = this.ObtenhaDataFromBD(cursor.ObtenhaData("data"));
                    ordemServico.Descricao = cursor.ObtenhaString("descricao");
                    // The prescription is a new empty object holding only the prescriber and
                    // patient looked up from the receita columns. Its own code is not read from
                    // the row.
                    ordemServico.Prescricao = CriadorPrescricao.CriePrescricao();
                    ordemServico.Prescricao.Prescritor = this.GetPrescritor(cursor.ObtenhaLongo("codigomedico"));
                    ordemServico.Prescricao.Paciente = this.GetPaciente(cursor.ObtenhaLongo("codigopaciente"));
                    
                    lstOrdensDeServico.Add(ordemServico);
                }
            }
            return lstOrdensDeServico;
        }

        public void SalvarAceiteOrdensServico(IResponsavelTecnico responsavel, IList<IOrdemServico> lista)
        {
          
        }

        /// <summary>
        /// Writes one acceptance row per order, holding responsible, date, status, observation and
        /// signature. It updates the row when one exists for the order and inserts it otherwise.
        /// </summary>
        public void AtualizarConferenciaOrdemServico(IResponsavelTecnico responsavel, IConferenciaOS conferencia)
        {
            StringBuilder strSql = new StringBuilder();
            // Both templates use the same numbered placeholders, so the single string.Format call
            // below fills either one.
            if (this.ExisteLancamentoConferencia(conferencia))
            {
                strSql
                   .Append("UPDATE ordemservicoaceiteresponsaveltecnico ")
                   .Append(" SET codigoresponsaveltecnico = {1}, ")
                   .Append(" dataaceite = '{2}', ")
                   .Append(" status = {3}, ")
                   .Append(" observacao = '{4}', ")
                   .Append(" hashassinatura = '{5}' ")
                   .Append(" WHERE numeroordemservico = {0};");
            }
            else
            {
                strSql
                    .Append("INSERT INTO ordemservicoaceiteresponsaveltecnico ( numeroordemservico,")
                    .Append("codigoresponsaveltecnico, dataaceite, status, observacao , hashassinatura) ")
                    .Append(" VALUES ( {0}, {1}, '{2}', {3}, '{4}', '{5}');");
            }

            // Placeholder values are: {0} order number, {1} responsible code, {2} conference date
            // as yyyy-MM-dd, {3} status Id, {4} observation, {5} signature text. Convert.ToString
            // turns a null signature into an empty string.
            using (var comando = this.ObtenhaComando(string.Format(strSql.ToString(),
                                conferencia.OrdemServico.Codigo, conferencia.ResponsavelTecnico.Codigo,
                                conferencia.DataConferencia.ToString("yyyy-MM-dd"), conferencia.Status.Id,
                                EscapeTexto(conferencia.Observacao), EscapeTexto(Convert.ToString(conferencia.AssinaturaDigital)))))
            {
                comando.Execute();
            }
        }

        /// <summary>
        /// Returns true when no service order yet exists for the order's movement, matched by its
        /// sequence and company.
        /// </summary>
        public bool VerificarItensMovimentacaoDisponiveis(IOrdemServico ordemServico)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT count(*) FROM ordemservico WHERE sequencia = {0} AND empresa = {1};");
            // count(*) comes back as a 64-bit value, so the result is unboxed as long before
            // comparing with zero.
            return (long)this.ObtenhaComando(string.Format(strSql.ToString(),
                                ordemServico.Movimentacao.Sequencia, ordemServico.Movimentacao.Empresa.Codigo)).ObtenhaValorUnico() == long.Parse("0");
        }

        #endregion IMapeadorOrdemServicoPrescricao Members

        /// <summary>
        /// True when at least one acceptance row exists for the conference's order number.
        /// AtualizarConferenciaOrdemServico uses this to choose UPDATE or INSERT.
        /// </summary>
        private bool ExisteLancamentoConferencia(IConferenciaOS conferencia)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT count(*) FROM ordemservicoaceiteresponsaveltecnico WHERE numeroordemservico = {0}");
            return (long)this.ObtenhaComando(string.Format(strSql.ToString(), conferencia.OrdemServico.Codigo)).ObtenhaValorUnico() > long.Parse("0");
        }

        /// <summary>
        /// Maps a row that has the columns numero, data, dataentrega, status, descricao, empresa,
        /// sequencia, codigolaboratorio and codigoreceita. It runs three lookups to build movement,
        /// laboratory and prescription.
        /// </summary>
        private IOrdemServico ObtenhaBMO(ICursor cursor)
        {
            IOrdemServico pOrdemServico = CriadorConceitosRastreabilidade.CrieOrdemServico();
            pOrdemServico.Codigo = cursor.ObtenhaLongo("numero");
            pOrdemServico.Data = this.ObtenhaDataFromBD(cursor.ObtenhaData("data"));
            pOrdemServico.DataEntrega = this.ObtenhaDataFromBD(cursor.ObtenhaData("dataentrega"));
            pOrdemServico.Status = EnumeradorAbstrato<EStatusOrdemServico>.ObtenhaItem(cursor.ObtenhaShort("status"));
            pOrdemServico.Descricao = cursor.ObtenhaString("descricao");
            pOrdemServico.Movimentacao = this.GetMovimentacao(cursor.ObtenhaLongo("empresa"), cursor.ObtenhaLongo("sequencia"));
            pOrdemServico.Laboratorio = this.GetLaboratorio(cursor.ObtenhaLongo("codigolaboratorio"));
            pOrdemServico.Prescricao = this.GetPrescricao(cursor.ObtenhaLongo("codigoreceita"));
            return pOrdemServico;
        }

        /// <summary>
        /// Loads the movement through the movement facade by company and sequence.
        /// </summary>
        private IMovimentacao GetMovimentacao(long empresa, long sequencia)
        {
            return CriadorFachadaMovimentacao.CrieFachadaMovimentacao().ObtenhaMovimentacao(empresa, sequencia);
        }

        /// <summary>
        /// Base query shared by both status searches. The two LEFT JOINs, together with the WHERE
        /// below, keep only orders whose movement has a budget header or an outgoing invoice
        /// header.
        /// </summary>
        private string MontaSQLOrdensServicoPorStatus(IEmpresa empresa, DateTime dataInicial, DateTime dataFinal)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT os.numero, os.data, os.descricao, os.status, os.empresa, os.sequencia, ");
            strSql.Append("os.dataretorno, os.dataentrega, os.codigolaboratorio, os.codigoreceita FROM ordemservico os ");
            strSql.Append("LEFT JOIN movimento_cabecalho_orcamento mco ON ");
            strSql.Append("(os.empresa = mco.empresa AND os.sequencia = mco.sequencia) ");
            strSql.Append("LEFT JOIN movimento_cabecalho_nota_fiscal_saida mnfs ON ");
            strSql.Append("(os.empresa = mnfs.empresa and os.sequencia = mnfs.sequencia) ");
            // These OR tests discard rows where both left joins found nothing, which makes the
            // pair behave like a join against either header table.
            strSql.Append("WHERE (mco.empresa = os.empresa OR mnfs.empresa = os.empresa) ");
            strSql.Append("AND (mco.sequencia = os.sequencia OR mnfs.sequencia = os.sequencia) ");
            strSql.Append("AND os.empresa = " + empresa.Codigo.ToString());
            strSql.Append(" AND os.data BETWEEN '" + dataInicial.ToString("yyyy-MM-dd"));
            strSql.Append("' AND '" + dataFinal.ToString("yyyy-MM-dd") + "'");
            return strSql.ToString();
        }

        private IPrescritor GetPrescritor(long codigo)
        {
            return CriadorMapeadoresReceituarioOptico.CrieMapeadorPrescritor().Consultar(codigo);
        }

        private IPaciente GetPaciente(long codigo)
        {
            return CriadorMapeadoresReceituarioOptico.CrieMapeadorPaciente().Consultar(codigo);
        }

        private ILaboratorio GetLaboratorio(long codigo)
        {
            return CriadorMapeadorAtributosPessoa.CrieMapeadorLaboratorio().Consultar(codigo);
        }

        private IPrescricao GetPrescricao(long codigo)
        {
            return CriadorMapeadoresReceituarioOptico.CrieMapeadorPrescricao().ConsultaPrescricao(codigo);
        }

        /// <summary>
        /// Delegates to the prescription mapper and returns what it returns. Salvar stores that
        /// result's Codigo.
        /// </summary>
        private IPrescricao SalvarPrescricao(IPrescricao receita)
        {
            return CriadorMapeadoresReceituarioOptico.CrieMapeadorPrescricao().SalvarPrescricao(receita);
        }

        private void AlterarPrescricao(IPrescricao receita)
        {
            CriadorMapeadoresReceituarioOptico.CrieMapeadorPrescricao().AlterarPrescricao(receita);
        }
         
        /// <summary>
        /// A null list returns an empty list and leaves stored items untouched. A non-null list,
        /// even an empty one, first deletes all stored items for the order.
        /// </summary>
        private IList<IRastreabilidade> SalvarRastreabilidades(IOrdemServico ordemServico)
        {
            if (ordemServico.Rastreabilidades == null)
                return new List<IRastreabilidade>();

            IList<IRastreabilidade> lstRastreabilidades = new List<IRastreabilidade>();
            IMapeadorRastreabilidade mapeador = CriadorMapeadoresReceituarioOptico.CrieMapeadorRastreabilidade();
            mapeador.ExcluirRastreabilidades(ordemServico);

            foreach (IRastreabilidade item in ordemServico.Rastreabilidades)
            {
                // Each item is pointed back at the order before saving, so it is stored under the
                // order's current number.
                item.OrdemServico = ordemServico;
                mapeador.Salvar(item);
                lstRastreabilidades.Add(item);
            }
            return lstRastreabilidades;
        }

        private bool ExcluirRastreabilidades(IOrdemServico ordemServico)
        {
            return CriadorMapeadoresReceituarioOptico.CrieMapeadorRastreabilidade().ExcluirRastreabilidades(ordemServico);
        }

        /// <summary>
        /// Deletes every history row for the order and returns true when the statement runs without
        /// throwing.
        /// </summary>
        private bool ExcluirHistoricoOrdemServico(IOrdemServico ordemServico)
        {
            StringBuilder strSql = new StringBuilder(String.Format("DELETE FROM historicoservico WHERE numeroos = {0}", ordemServico.Codigo));
            this.ObtenhaComando(strSql.ToString()).Execute();
            return true;
        }

        /// <summary>
        /// Follows the same replace-all rule as SalvarRastreabilidades. A null list leaves the
        /// stored rows as they are, while any other list deletes them and inserts its entries
        /// again.
        /// </summary>
        private IList<IHistorico> SalvarHistoricoServico(IOrdemServico ordemServico)
        {
            if (ordemServico.Historico == null)
                return new List<IHistorico>();

            IList<IHistorico> lstHistorico = new List<IHistorico>();
            StringBuilder strSql = new StringBuilder(String.Format("DELETE FROM historicoservico WHERE numeroos = {0}", ordemServico.Codigo));
            this.ObtenhaComando(strSql.ToString()).Execute();

            foreach (IHistorico historico in ordemServico.Historico)
            {
                historico.OrdemServico = ordemServico;
                strSql = new StringBuilder("INSERT INTO historicoservico (numeroos, dataocorrencia, descricaoocorrencia) ");
                // The date goes through ObtenhaDataToBD, so an unset date is stored as NULL. The
                // description is quoted after EscapeTexto.
                strSql.Append(String.Format("VALUES ({0}, {1}, '{2}')", historico.OrdemServico.Codigo, ObtenhaDataToBD(historico.DataOcorrencia), EscapeTexto(historico.Descricao)));
                this.ObtenhaComando(strSql.ToString()).Execute();
                lstHistorico.Add(historico);
            }
            return lstHistorico;
        }

        private IList<IRastreabilidade> ObtenhaRastreabilidades(IOrdemServico ordemServico)
        {
            return CriadorMapeadoresReceituarioOptico.CrieMapeadorRastreabilidade().ObtenhaTodasRastreabilidades(ordemServico);
        }

        /// <summary>
        /// Loads every history row for the order and links each one back to the given order object.
        /// The query sets no sort order.
        /// </summary>
        private IList<IHistorico> ObtenhaHistoricoServico(IOrdemServico ordemServico)
        {
            IList<IHistorico> lstHistorico = new List<IHistorico>();
            StringBuilder strSql = new StringBuilder("SELECT codigo, numeroos, dataocorrencia, descricaoocorrencia FROM historicoservico ");
            strSql.Append("WHERE numeroos = " + ordemServico.Codigo.ToString());

            using (var cursor = this.ObtenhaComando(strSql.ToString()).ObtenhaCursor())
            {
                while (cursor.Proximo())
                {
                    IHistorico historico = CriadorConceitosRastreabilidade.CrieHistorico();
                    historico.Codigo = cursor.ObtenhaLongo("codigo");
                    historico.OrdemServico = ordemServico;
                    historico.Descricao = cursor.ObtenhaString("descricaoocorrencia");
                    historico.DataOcorrencia = this.ObtenhaDataFromBD(cursor.ObtenhaData("dataocorrencia"));
                    lstHistorico.Add(historico);
                }
            }
            return lstHistorico;
        }
         
        /// <summary>
        /// Reads the current value of the serial sequence behind ordemservico.numero with
        /// PostgreSQL currval. It returns 0 when the query yields no row.
        /// </summary>
        private long ObtenhaUltimoCodigo()
        {
            const string strSql = "SELECT currval(pg_get_serial_sequence('ordemservico', 'numero')) AS maxcod";

            using (var cursor = this.ObtenhaComando(strSql).ObtenhaCursor())
            {
                if (cursor.Proximo())
                {
                    return cursor.ObtenhaLongo("maxcod");
                }
            }
            return 0;
        }

        /// <summary>
        /// Both null and DateTime.MinValue become the SQL literal NULL. Any other value keeps only
        /// its date part, quoted, for example "'2020-05-07'" for a time on that day.
        /// </summary>
        private string ObtenhaDataToBD(DateTime? data)
        {
            if (!data.HasValue || data.Equals(DateTime.MinValue)) return "NULL";
            return "'" + data.Value.ToString("yyyy-MM-dd") + "'";
        }

        /// <summary>
        /// Only null becomes NULL. Any other value keeps hours and minutes, so DateTime.MinValue is
        /// written as "'00:00'".
        /// </summary>
        private string ObtenhaHoraToBD(DateTime? data)
        {
            if (!data.HasValue) return "NULL";
            return "'" + data.Value.ToString("HH:mm") + "'";
        }

        /// <summary>
        /// A DateTime.MinValue read from the cursor is turned into null. Any other value is
        /// returned unchanged, with its date part included.
        /// </summary>
        private DateTime? ObtenhaHoraFromBD(DateTime data)
        {
            if (data.Equals(DateTime.MinValue)) return null;
            return data;
        }

        /// <summary>
        /// Maps DateTime.MinValue to null, the value that ObtenhaDataToBD writes back as NULL.
        /// </summary>
        private DateTime? ObtenhaDataFromBD(DateTime data)
        {
            if (data.Equals(DateTime.MinValue)) return null;
            return data;
        }

        /// <summary>
        /// Doubles each single quote so the value fits inside a quoted SQL literal, for example
        /// D'Avila becomes D''Avila. Null stays null.
        /// </summary>
        private static string EscapeTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Keeps only the ASCII digits 0 to 9, for example "123.456.789-09" becomes "12345678909".
        /// Null stays null.
        /// </summary>
        private static string ApenasDigitos(string valor)
        {
            if (valor == null) return null;

            StringBuilder digitos = new StringBuilder();
            foreach (char caractere in valor)
                if (caractere >= '0' && caractere <= '9')
                    digitos.Append(caractere);
            return digitos.ToString();
        }

        #region métodos para Responsáveis Técnicos (CheckList)

        /// <summary>
        /// Builds the acceptance condition for the checklist. Approved takes precedence over
        /// rejected, and with neither set, only orders with no acceptance row at all are kept.
        /// </summary>
        private string MontaSQLOrdemServicoAceiteResponsavelTecnico(bool considerarOSAprovada, bool considerarOSReprovada, bool considerarOSNaoAvaliada)
        {
            StringBuilder strSQL = new StringBuilder();

            if (considerarOSAprovada)
                strSQL.Append(" AND oa.status = ").Append(EStatusAprovacaoOrdemServico.Aprovada.Identificador);
            else if (considerarOSReprovada)
                strSQL.Append(" AND oa.status = ").Append(EStatusAprovacaoOrdemServico.Reprovada.Identificador);
            else
                strSQL.Append(" AND os.numero NOT IN (SELECT numeroordemservico FROM ordemservicoaceiteresponsaveltecnico)");
            


            return strSQL.ToString();
        }

        #endregion métodos para Responsáveis Técnicos (CheckList)

        #region métodos para o filtro na pesquisa de OS

        /// <summary>
        /// Reads args as filter kind, search value, start date and end date. It returns a JOIN and
        /// WHERE fragment to append after "FROM ordemservico os".
        /// </summary>
        private string MontaSQLOrdemServicoPorFiltro(params object[] args)
        {
            EFiltrosPesquisa filtro = (EFiltrosPesquisa)args[0];
            string filtroValor = args[1].ToString();
            StringBuilder strSql = new StringBuilder();
            string strSQLDataEmissao = "";

            // The date clause is built only when both entries are DateTime values and neither is
            // default(DateTime).
            if (args[2] is DateTime && args[3] is DateTime &&
                 ((DateTime)args[2]).Equals(default(DateTime)) == false && ((DateTime)args[3]).Equals(default(DateTime)) == false)
                strSQLDataEmissao = this.MontaSQLOrdemServicoFiltroDataEmissao(((DateTime)args[2]).ToString("yyyy-MM-dd"), ((DateTime)args[3]).ToString("yyyy-MM-dd"));

            // The order-number filter returns at once, so any date range is ignored for it.
            if (filtro.Equals(EFiltrosPesquisa.NumeroOS))
                return this.MontaSQLOrdemServicoFiltroNumeroOS(filtroValor);

            if (filtro.Equals(EFiltrosPesquisa.CPF))
                strSql.Append(this.MontaSQLOrdemServicoFiltroCPFCliente(filtroValor));
            else
                if (filtro.Equals(EFiltrosPesquisa.NomeCliente))
                    strSql.Append(this.MontaSQLOrdemServicoFiltroNomeCliente(filtroValor));
                else
                    if (filtro.Equals(EFiltrosPesquisa.NomePrescritor))
                        strSql.Append(this.MontaSQLOrdemServicoFiltroNomePrescritor(filtroValor));
                    else
                        if (filtro.Equals(EFiltrosPesquisa.RegistroOrgaoPrescritor))
                            strSql.Append(this.MontaSQLOrdemServicoFiltroRegistroOrgaoPrescritor(filtroValor));
                        else
                            if (filtro.Equals(EFiltrosPesquisa.Laboratorio))
                                strSql.Append(this.MontaSQLOrdemServicoFiltroNomeLaboratorio(filtroValor));
                            else
                                if (filtro.Equals(EFiltrosPesquisa.NomeVendedor))
                                    strSql.Append(this.MontaSQLOrdemServicoFiltroNomeVendedor(filtroValor));
                                else
                                    if (filtro.Equals(EFiltrosPesquisa.NomePaciente))
                                        strSql.Append(this.MontaSQLOrdemServicoFiltroNomePaciente(filtroValor));

            // A filter kind that matches none of the branches leaves the fragment empty, so the
            // date clause opens the WHERE itself. Otherwise it is joined with AND.
            if (!string.IsNullOrEmpty(strSQLDataEmissao))
                strSql.Append(strSql.Length == 0 ? " WHERE " : " AND ").Append(strSQLDataEmissao);

            return strSql.ToString();
        }

        /// <summary>
        /// Non-digits are removed from the value, so "OS 123" gives "WHERE os.numero = 123".
        /// </summary>
        private string MontaSQLOrdemServicoFiltroNumeroOS(string numero)
        {
            return " WHERE os.numero = " + ApenasDigitos(numero);
        }

        /// <summary>
        /// Matches the customer document on either the budget header or the invoice header. The
        /// value is reduced to digits and compared as a number without quotes, for example cgc =
        /// 12345678909.
        /// </summary>
        private string MontaSQLOrdemServicoFiltroCPFCliente(string cpf)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("LEFT JOIN movimento_cabecalho_orcamento mco ON ")
            .Append("(os.empresa = mco.empresa AND os.sequencia = mco.sequencia) ")
            .Append("LEFT JOIN movimento_cabecalho_nota_fiscal_saida mnfs ON ")
            .Append("(os.empresa = mnfs.empresa and os.sequencia = mnfs.sequencia) ")
            .Append("WHERE (mco.empresa = os.empresa OR mnfs.empresa = os.empresa) ")
            .Append("AND (mco.sequencia = os.sequencia OR mnfs.sequencia = os.sequencia) ")
                .Append("AND (mco.cgc = " + ApenasDigitos(cpf) + " OR mnfs.cgc = " + ApenasDigitos(cpf) + ")");
            return strSql.ToString();
        }

        /// <summary>
        /// Prefix search with LIKE 'name%' on the customer name of either header. In PostgreSQL,
        /// LIKE is case-sensitive.
        /// </summary>
        private string MontaSQLOrdemServicoFiltroNomeCliente(string nome)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("LEFT JOIN movimento_cabecalho_orcamento mco ON ")
            .Append("(os.empresa = mco.empresa AND os.sequencia = mco.sequencia) ")
            .Append("LEFT JOIN movimento_cabecalho_nota_fiscal_saida mnfs ON ")
            .Append("(os.empresa = mnfs.empresa and os.sequencia = mnfs.sequencia) ")
            .Append("WHERE (mco.empresa = os.empresa OR mnfs.empresa = os.empresa) ")
            .Append("AND (mco.sequencia = os.sequencia OR mnfs.sequencia = os.sequencia) ")
            .Append("AND (mco.nome_do_cliente LIKE '" + EscapeTexto(nome) + "%' OR mnfs.nome_do_cliente LIKE '" + EscapeTexto(nome) + "%')");
            return strSql.ToString();
        }

        /// <summary>
        /// Same join pattern as the customer filters, with a prefix match on the seller's name in
        /// either header.
        /// </summary>
        private string MontaSQLOrdemServicoFiltroNomeVendedor(string nome)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("LEFT JOIN movimento_cabecalho_orcamento mco ON ");
            strSql.Append("(os.empresa = mco.empresa AND os.sequencia = mco.sequencia) ");
            strSql.Append("LEFT JOIN movimento_cabecalho_nota_fiscal_saida mnfs ON ");
            strSql.Append("(os.empresa = mnfs.empresa and os.sequencia = mnfs.sequencia) ");
            strSql.Append("WHERE (mco.empresa = os.empresa OR mnfs.empresa = os.empresa) ");
            strSql.Append("AND (mco.sequencia = os.sequencia OR mnfs.sequencia = os.sequencia) ");
            strSql.Append("AND (mco.nome_do_vendedor LIKE '" + EscapeTexto(nome) + "%' OR mnfs.nome_do_vendedor LIKE '" + EscapeTexto(nome) + "%')");
            return strSql.ToString();
        }

        /// <summary>
        /// Joins receita with alias r, medico and the doctor's pessoa, then matches the doctor's
        /// name by prefix. The checklist query relies on alias r coming from here.
        /// </summary>
        private string MontaSQLOrdemServicoFiltroNomePrescritor(string nome)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INNER JOIN receita r ON r.codigo = os.codigoreceita ");
            strSql.Append("INNER JOIN medico m ON m.codigo = r.codigomedico ");
            strSql.Append("INNER JOIN pessoa p ON p.codigo = m.codigopessoa ");
            strSql.Append("WHERE p.nome LIKE '" + EscapeTexto(nome) + "%'");
            return strSql.ToString();
        }

        /// <summary>
        /// Matches the prescriber's registration by prefix through receita (alias r) and medico,
        /// without joining pessoa.
        /// </summary>
        private string MontaSQLOrdemServicoFiltroRegistroOrgaoPrescritor(string registro)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INNER JOIN receita r ON r.codigo = os.codigoreceita ");
            strSql.Append("INNER JOIN medico m ON m.codigo = r.codigomedico ");
            strSql.Append("WHERE m.registro LIKE '" + EscapeTexto(registro) + "%'");
            return strSql.ToString();
        }

        /// <summary>
        /// Joins receita with alias r, paciente and the patient's pessoa, then matches the patient
        /// name by prefix.
        /// </summary>
        private string MontaSQLOrdemServicoFiltroNomePaciente(string nome)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INNER JOIN receita r ON r.codigo = os.codigoreceita ");
            strSql.Append("INNER JOIN paciente pac ON pac.codigo = r.codigopaciente ");
            strSql.Append("INNER JOIN pessoa p ON p.codigo = pac.codigopessoa ");
            strSql.Append("WHERE p.nome LIKE '" + EscapeTexto(nome) + "%'");
            return strSql.ToString();
        }

        /// <summary>
        /// Matches the laboratory's person name by prefix through laboratorio and pessoa. receita
        /// is not joined here, so the checklist query adds it itself.
        /// </summary>
        private string MontaSQLOrdemServicoFiltroNomeLaboratorio(string nome)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INNER JOIN laboratorio l ON l.codigo = os.codigolaboratorio ");
            strSql.Append("INNER JOIN pessoa p ON p.codigo = l.codigopessoa ");
            strSql.Append("WHERE p.nome LIKE '" + EscapeTexto(nome) + "%'");
            return strSql.ToString();
        }

        /// <summary>
        /// Returns an empty string when either bound is null or empty. Otherwise it returns an
        /// inclusive BETWEEN on os.data, without a leading WHERE or AND.
        /// </summary>
        private string MontaSQLOrdemServicoFiltroDataEmissao(string dataInicial, string dataFinal)
        {
            if (string.IsNullOrEmpty(dataInicial) || string.IsNullOrEmpty(dataFinal))
                return string.Empty;

            StringBuilder strSQL = new StringBuilder();

            strSQL.Append(string.Format("os.data BETWEEN '{0}' AND '{1}'", dataInicial, dataFinal));
            return strSQL.ToString();
        }

        #endregion métodos para o filtro na pesquisa de OS
    }
}
