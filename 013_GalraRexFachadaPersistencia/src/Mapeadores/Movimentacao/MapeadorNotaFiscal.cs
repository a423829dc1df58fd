/*
 * Reads and writes invoice rows in the notas_fiscais table by building SQL text and running it
 * through the base mapper's command and cursor objects. It also answers yes/no questions about how
 * an invoice links to orders, billing groups and suppliers. Every read ends in ObtenhaBMO, which
 * turns a cursor row into an invoice and loads its payment terms and freight through other
 * mappers. Salve and Altere handle the freight record before the invoice row, and Exclua handles
 * it after. Each write also records a log entry through a log mapper created for that call.
 */
namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
    using JalteTia.Persistencia.Interfaces;
    using GalraRex.PrototipoCriador.Criadores.DominioProblema;
    using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao;
    using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;
    using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tesouraria;
    using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Tesouraria;
    using GalraRex.PrototipoCriador.Uteis.Enumeradores;
    using DradaRix.PrototipoCriador.Uteis.Enumeradores;
    using GalraRex.FachadaPersistencia.Mapeadores.Criadores;
    using GalraRex.FachadaPersistencia.Mapeadores.Interfaces;
    using JalteTia.Persistencia;

    public class MapeadorNotaFiscal : JalteTia.Persistencia.ConexaoBancoDados.MapeadorAbstrato, IMapeadorNotaFiscal
    {
        protected override void iniciar() { }

        /// <summary>
        /// Picks the query from valor and filtro. A blank or whitespace-only valor lists every
        /// invoice, NumeroIdentificador searches by id, Numero searches by invoice number, and any
        /// other filter also lists everything. valor must not be null, because it is trimmed before
        /// any test. The result holds one invoice per row in query order and is empty when nothing
        /// matches.
        /// </summary>
        public IList<INotaFiscal> ObtenhaNotasFiscais(string valor, EFiltrosPesquisa filtro)
        {
            string sql = null;
            if (string.IsNullOrEmpty(valor.Trim()))
            {
                sql = this.MontaConsultaTodos();
            }
            else
            {
                if (filtro.Equals(EFiltrosPesquisa.NumeroIdentificador))
                {
                    sql = this.MontaConsultaPorIdentificador(valor);
                }
                else if (filtro.Equals(EFiltrosPesquisa.Numero))
                {
                    sql = this.MontaConsultaPorNumero(valor);
                }
                else
                {
                    sql = this.MontaConsultaTodos();
                }
            }

            ICursor cursor = base.ObtenhaComando(sql).ObtenhaCursor(500);
            IList<INotaFiscal> lista = new List<INotaFiscal>();
            
            // The using block disposes the cursor after the last row is read, and also when
            // mapping a row throws.
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    lista.Add(this.ObtenhaBMO(cursor));
                }
            }

            return lista;
        }

        /// <summary>
        /// Reuses the id query by turning id into text that MontaConsultaPorIdentificador parses
        /// back. Only the first row is mapped, and null is returned when no row has that id.
        /// </summary>
        public INotaFiscal ObtenhaNotaFiscal(long id)
        {
            string sql = this.MontaConsultaPorIdentificador(id.ToString());
            using (ICursor cursor = base.ObtenhaComando(sql).ObtenhaCursor(500))
            {
                if (cursor.Proximo())
                {
                    return this.ObtenhaBMO(cursor);
                }
            }

            return null;
        }

        /// <summary>
        /// Maps the current cursor row to a new invoice, so the row must carry the columns
        /// ConsultaBase selects. Payment and receipt terms are both resolved through the
        /// payment-terms mapper from their own code columns, and freight through the freight
        /// mapper. Each row therefore costs three more lookups.
        /// </summary>
        private INotaFiscal ObtenhaBMO(ICursor cursor)
        {
            INotaFiscal nota = CriadorNotaFiscal.Crie();
            nota.Identificador = cursor.ObtenhaInteiro("id");
            nota.Numero = cursor.ObtenhaInteiro("numero");
            nota.DataEmissao = cursor.ObtenhaData("data_emissao");
            nota.FormaPagamento = this.MapeadorFormaPagamento().ObtenhaFormaPagamento(cursor.ObtenhaInteiro("codigo_condicao_pagamento"));
            nota.FormaRecebimento = this.MapeadorFormaPagamento().ObtenhaFormaPagamento(cursor.ObtenhaInteiro("codigo_condicao_recebimento"));
            nota.Frete = this.MapeadorFrete().ObtenhaFrete(cursor.ObtenhaInteiro("codigo_frete"));

            return nota;
        }

        /// <summary>
        /// Deletes the invoice row by id and writes the log entry whether or not a row was removed.
        /// The linked freight is removed only after a row was actually deleted. Returns false when
        /// no row matched the id, leaving the freight untouched.
        /// </summary>
        public bool Exclua(INotaFiscal nota)
        {
            var sql = string.Format(" DELETE FROM notas_fiscais WHERE id = {0} ", nota.Identificador);
            int resultado = base.ObtenhaComando(sql).Execute();
            IMapeadorLogSenha maplog = CriadorMapeadorLog.CrieMapeadorLogSenha();
            maplog.GravarLog("Exlcuindo " + nota, this.GetType().Name);
            if (resultado > 0)
            {
                this.MapeadorFrete().Exclua(nota.Frete);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Asks the database whether any billing group for this invoice belongs to a billing whose
        /// order has the given order type. SELECT EXISTS yields exactly one row, so the exception
        /// is reached only when the cursor returns no row at all.
        /// </summary>
        public bool VerifiqueSeNotaFoiFaturadaParaTipoDePedido(long idNotaFiscal, ETipoPedido tipoPedido)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" SELECT EXISTS (SELECT * ");
            sql.Append("                FROM grupo_itens_faturamento GIF ");
            sql.Append("                INNER JOIN faturamentos FAT ");
            sql.Append("                ON GIF.codigo_faturamento = FAT.codigo ");
            sql.Append("                INNER JOIN pedidos PED ");
            sql.Append("                ON FAT.id_pedido = PED.id ");
            sql.Append(string.Format("  WHERE GIF.id_nota_fiscal = {0} ", idNotaFiscal));
            sql.Append(string.Format("  AND PED.codigo_tipo_de_pedido = {0}) as nota_faturada ", tipoPedido.Id));

            using (ICursor cursor = base.ObtenhaComando(sql.ToString()).ObtenhaCursor(500))
            {
                if (cursor.Proximo())
                {
                    // bool.Parse accepts only the texts True or False, in any case and with
                    // surrounding whitespace allowed. The cursor's string form of the column must
                    // match one of them, or a FormatException is thrown.
                    return bool.Parse(cursor.ObtenhaString("nota_faturada"));
                }
            }

            throw new Exception("Erro ao verificar se nota fiscal já foi faturada.");
        }

        /// <summary>
        /// True when an item of some order other than idPedido, of the given order type, points to
        /// this invoice. The order passed in is excluded, so an invoice used only by that order
        /// gives false.
        /// </summary>
        public bool VerifiqueAssociacaoDeNotaComOutroPedido(long idNotaFiscal, long idPedido, ETipoPedido tipoPedido)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" SELECT EXISTS (SELECT * ");
            sql.Append("                FROM pedidos PED ");
            sql.Append("                INNER JOIN itens_de_pedido ITP ");
            sql.Append(" 	            ON PED.id = ITP.id_pedido ");
            sql.Append(string.Format("  WHERE ITP.id_nota_fiscal = {0} ", idNotaFiscal));
            sql.Append(string.Format("  AND PED.id <> {0} ", idPedido));
            sql.Append(string.Format("  AND PED.codigo_tipo_de_pedido = {0}) AS nota_associada_a_outro_pedido ", tipoPedido.Id));

            using (ICursor cursor = base.ObtenhaComando(sql.ToString()).ObtenhaCursor(500))
            {
                if (cursor.Proximo())
                {
                    return bool.Parse(cursor.ObtenhaString("nota_associada_a_outro_pedido"));
                }
            }

            throw new Exception("Erro ao verificar associação de nota fiscal a pedidos.");
        }

        /// <summary>
        /// True when any item on this invoice has a product whose characteristic record names a
        /// supplier other than fornecedor. For example, a product registered for suppliers 7 and 9,
        /// checked against 7, gives true because of the row for 9.
        /// </summary>
        public bool VerifiqueSeNotaEstaAssociadaOutroFornecedor(long nota, long fornecedor)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" SELECT EXISTS (SELECT * ");
            sql.Append("                FROM itens_de_pedido ITP ");
            sql.Append("                INNER JOIN produto PRD ");
            sql.Append("                ON PRD.codigo = ITP.codigo_produto ");
            sql.Append("                INNER JOIN cadastro_caracteristica CDC ");
            sql.Append("                ON CDC.codigo_produto = PRD.codigo ");
            sql.Append(string.Format("  WHERE CDC.codigo_fornecedor <> {0} ", fornecedor));
            sql.Append(string.Format("  AND ITP.id_nota_fiscal = {0}) AS nota_associada_outro_fornecedor ", nota));

            using (ICursor cursor = base.ObtenhaComando(sql.ToString()).ObtenhaCursor(500))
            {
                if (cursor.Proximo())
                {
                    return bool.Parse(cursor.ObtenhaString("nota_associada_outro_fornecedor"));
                }
            }

            throw new Exception("Erro ao verificar associação de nota fiscal a fornecedores.");
        }

        /// <summary>
        /// Saves the freight first, because its code fills the invoice's codigo_frete column; a
        /// freight code of 0 stops the save before an id is drawn. The id comes from the sequence
        /// and is written into nota before the insert, so nota carries it whatever the insert's
        /// outcome. nota.Frete must not be null. Returns the new id, or 0 when the freight save,
        /// the id lookup or the insert fails.
        /// </summary>
        public long Salve(INotaFiscal nota)
        {
            long codFrete = this.MapeadorFrete().Salve(nota.Frete);
            if (codFrete == 0) return 0;
            nota.Frete.Codigo = codFrete;

            long id = this.ObtenhaProximoId();
            if (id == 0) return 0;
            nota.Identificador = id;

            StringBuilder sql = new StringBuilder();
            sql.Append(" INSERT INTO notas_fiscais ");
            sql.Append(" (id, codigo_frete, ");	
            sql.Append(" codigo_condicao_pagamento, ");
            sql.Append(" codigo_condicao_recebimento, ");	
            sql.Append(" numero, ");
            sql.Append(" data_emissao) ");
            sql.Append(" VALUES (");
            sql.Append(string.Format("{0}, {1}, ", nota.Identificador, nota.Frete.Codigo));
            // A missing payment or receipt term is written as the SQL literal null instead of a
            // formatted code.
            sql.Append(string.Format("{0}, ", nota.FormaPagamento == null ? "null" : UtilitarioConstrucaoConsulta.Formatar(nota.FormaPagamento.Codigo)));
            sql.Append(string.Format("{0}, ", nota.FormaRecebimento == null ? "null" : UtilitarioConstrucaoConsulta.Formatar(nota.FormaRecebimento.Codigo)));
            sql.Append(string.Format("{0}, ", UtilitarioConstrucaoConsulta.Formatar(nota.Numero)));
            sql.Append(string.Format("{0}) ", UtilitarioConstrucaoConsulta.FormatarComoData(nota.DataEmissao)));

            int resultado = base.ObtenhaComando(sql.ToString()).Execute();
            IMapeadorLogSenha maplog = CriadorMapeadorLog.CrieMapeadorLogSenha();
            // The log entry is written before the row count is checked, so a failed insert is
            // logged too.
            maplog.GravarLog("Incluindo " + nota, this.GetType().Name);
            if (resultado > 0)
            {
                return nota.Identificador;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Updates the freight first and returns false if that fails, leaving the invoice row
        /// unchanged. The UPDATE does not set codigo_frete, so the invoice keeps pointing at the
        /// same freight record. Returns true only when a row with nota.Identificador was updated.
        /// </summary>
        public bool Altere(INotaFiscal nota)
        {
            bool result = this.MapeadorFrete().Altere(nota.Frete);
            if (!result) return false;

            StringBuilder sql = new StringBuilder();
            sql.Append(" UPDATE notas_fiscais SET ");
            sql.Append(string.Format("codigo_condicao_pagamento = {0}, ", nota.FormaPagamento == null ? "null" : UtilitarioConstrucaoConsulta.Formatar(nota.FormaPagamento.Codigo)));
            sql.Append(string.Format("codigo_condicao_recebimento = {0}, ", nota.FormaRecebimento == null ? "null" : UtilitarioConstrucaoConsulta.Formatar(nota.FormaRecebimento.Codigo)));
            sql.Append(string.Format("numero = {0}, ", UtilitarioConstrucaoConsulta.Formatar(nota.Numero)));
            sql.Append(string.Format("data_emissao = {0} ", UtilitarioConstrucaoConsulta.FormatarComoData(nota.DataEmissao)));
            sql.Append(string.Format("WHERE id = {0} ", nota.Identificador));

            int resultado = base.ObtenhaComando(sql.ToString()).Execute();
            IMapeadorLogSenha maplog = CriadorMapeadorLog.CrieMapeadorLogSenha();
            maplog.GravarLog("Alterando " + nota, this.GetType().Name);
            if (resultado > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Draws the next value from the PostgreSQL sequence notas_fiscais_id_seq, and a drawn
        /// value stays used even if the insert later fails. Returns 0 when no row comes back, which
        /// Salve treats as failure.
        /// </summary>
        private long ObtenhaProximoId()
        {
            string sql = "SELECT NEXTVAL('notas_fiscais_id_seq') as proximo_codigo";
            using (ICursor cursor = base.ObtenhaComando(sql).ObtenhaCursor(500))
            {
                if (cursor.Proximo())
                {
                    return cursor.ObtenhaInteiro("proximo_codigo");
                }
            }

            return 0;
        }

        /// <summary>
        /// Both helpers get a new mapper from a factory on each call; this class caches nothing.
        /// </summary>
        private IMapeadorFormaPagamento MapeadorFormaPagamento()
        {
            return CriadorMapeadoresFormaPagamento.CrieMapeadorFormaPagamento();
        }

        private IMapeadorFrete MapeadorFrete()
        {
            return CriadorMapeadorFrete.Crie();
        }

        /// <summary>
        /// Selects the six columns ObtenhaBMO reads, with no WHERE or ORDER BY, so the
        /// MontaConsulta methods can append their own clauses. The leading and trailing spaces keep
        /// the joined text valid.
        /// </summary>
        private string ConsultaBase()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" SELECT id, codigo_frete, codigo_condicao_pagamento, ");
            sql.Append("        codigo_condicao_recebimento, numero, data_emissao ");
            sql.Append(" FROM   notas_fiscais ");

            return sql.ToString();
        }

        /// <summary>
        /// valor is parsed as a long. When parsing fails, TryParse leaves numero at 0, so text such
        /// as 12a searches for invoice number 0, while " 42 " searches for 42.
        /// </summary>
        private string MontaConsultaPorNumero(string valor)
        {
            long numero;
            long.TryParse(valor.Trim(), out numero);
            StringBuilder sqlWhere = new StringBuilder();
            sqlWhere.Append(string.Format(" WHERE numero = {0}", numero));
            sqlWhere.Append(" ORDER BY numero ");

            return this.ConsultaBase() + sqlWhere;
        }

        /// <summary>
        /// Uses the same parsing rule as the number search: text that is not a valid long becomes
        /// id 0.
        /// </summary>
        private string MontaConsultaPorIdentificador(string valor)
        {
            long identificador;
            long.TryParse(valor.Trim(), out identificador);
            StringBuilder sqlWhere = new StringBuilder();
            sqlWhere.Append(string.Format(" WHERE id = {0}", identificador));
            sqlWhere.Append(" ORDER BY id ");

            return this.ConsultaBase() + sqlWhere;
        }

        /// <summary>
        /// Applies no filter, and rows come back ordered by id.
        /// </summary>
        private string MontaConsultaTodos()
        {
            string sqlWhere = " ORDER BY id ";
            return this.ConsultaBase() + sqlWhere;
        }
    }
}
