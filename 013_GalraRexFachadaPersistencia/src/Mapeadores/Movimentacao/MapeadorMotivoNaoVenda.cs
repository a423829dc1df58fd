/*
 * Maps the no-sale reason list to tb_motivo_nao_venda and builds a per-salesperson report that
 * pairs sales counts with recorded no-sale reasons. The create, update and delete methods build
 * SQL by formatting values into text, passing descriptions through EscapeTexto first. The report
 * runs one grouped query over active employees and their sales-invoice headers within a date
 * range, narrowed by the filter items. For each salesperson returned, it then runs a second query
 * for that person's no-sale records, which loads each client through the client mapper. Report
 * dates are placed into the SQL text as yyyy-MM-dd.
 */
using System;
using System.Collections.Generic; 
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Papel;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Venda;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Enumeradores;
using JalteTia.Persistencia;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using GalraRex.PrototipoCriador.Criadores.DominioProblema;
using System.Text;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao
{
    public class MapeadorMotivoNaoVenda : MapeadorAbstrato, IMapeadorMotivoNaoVenda
    {
        /// <summary>
        /// Returns every row in whatever order the database gives. An empty table gives an empty
        /// list, not null.
        /// </summary>
        public IList<IMotivoNaoVenda> ObtenhaTodos()
        {
            IList<IMotivoNaoVenda> lista = new List<IMotivoNaoVenda>();

            StringBuilder SQL = new StringBuilder();
            SQL.Append("SELECT * FROM tb_motivo_nao_venda");
             
            IComando comando = ObtenhaComando(SQL.ToString());
            // The cursor is read to the end inside the using block, before the command is
            // disposed.
            using (comando)
            { 
                ICursor cursor = comando.ObtenhaCursor(); 
                while (cursor.Proximo())
                {
                    lista.Add(AjudanteMontadorObjeto(cursor));
                }
            }

            return lista;
        }

        /// <summary>
        /// Builds a reason from the current cursor row. Only the key and description columns are
        /// read; any other columns from SELECT * are ignored.
        /// </summary>
        private IMotivoNaoVenda AjudanteMontadorObjeto(ICursor cursor)
        {
            IMotivoNaoVenda item;
            item = CriadorConceitosVenda.CrieMotivoNaoVenda();
            item.Codigo = cursor.ObtenhaLongo("pk_motivo_nao_venda");
            item.Descricao = cursor.ObtenhaString("descricao");

            return item;
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal; for example,
        /// it's becomes it''s. Null is stored as an empty string.
        /// </summary>
        private static string EscapeTexto(string valor)
        {
            return (valor ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Inserts the description, then sets the generated key on the same object, which is also
        /// returned.
        /// </summary>
        public IMotivoNaoVenda Salvar(IMotivoNaoVenda produto)
        {
            StringBuilder SQL = new StringBuilder();
            SQL.Append("INSERT INTO tb_motivo_nao_venda (descricao) VALUES ('{0}')");

            // The insert and the CURRVAL read run in one transaction. PostgreSQL answers CURRVAL
            // per session, so it yields the key this insert just drew from the sequence.
            InicieTransacao();
            try
            {
                ObtenhaComando(string.Format(SQL.ToString(), EscapeTexto(produto.Descricao))).Execute(true);
                // The unboxing cast succeeds only if the value arrives as a boxed long. Otherwise
                // the resulting exception rolls back the insert.
                produto.Codigo = (long)ObtenhaComando("SELECT CURRVAL('tb_motivo_nao_venda_pk_motivo_nao_venda_seq')").ObtenhaValorUnico();
                AceiteTransacao();
            }
            catch (Exception e)
            {
                // Any failure undoes the insert, and the exception is rethrown to the caller.
                RejeiteTransacao();
                throw e;
            }

            return produto;
        }

        /// <summary>
        /// Returns true whenever the statement runs without throwing, even when no row had that
        /// key; exceptions are rethrown.
        /// </summary>
        public bool Excluir(IMotivoNaoVenda produto)
        {
            StringBuilder cmdSQL = new StringBuilder();
            cmdSQL.Append("DELETE FROM tb_motivo_nao_venda ")
                  .Append("WHERE pk_motivo_nao_venda = {0}");
            try
            {
                ObtenhaComando(string.Format(cmdSQL.ToString(), produto.Codigo)).Execute(true);
            }
            catch (Exception e)
            { throw e; }

            return true;
        }

        /// <summary>
        /// Updates the description of the row keyed by produto.Codigo outside any transaction. It
        /// returns the same object whether or not a row matched.
        /// </summary>
        public IMotivoNaoVenda Alterar(IMotivoNaoVenda produto)
        {
            StringBuilder SQL = new StringBuilder();
            SQL.Append("UPDATE tb_motivo_nao_venda ")
               .Append(" SET descricao = '{0}' ")
               .Append(" WHERE pk_motivo_nao_venda = {1}");
            ObtenhaComando(string.Format(SQL.ToString(), EscapeTexto(produto.Descricao), produto.Codigo)).Execute();

            return produto;
        }

        /// <summary>
        /// Turns filter items into AND conditions. Identifier 1 adds an employee code, 2 a client
        /// region, 3 a client code and 4 a client city; any other identifier adds nothing. If any
        /// key is not a known identifier, the result is an empty string, dropping every condition,
        /// including those already built. For example, region 7 and city 3 give " AND
        /// cli.codigo_regiao = 7 AND cli.codigo_cidade = 3", in key order.
        /// </summary>
        private string MonteFiltroSumarioPositivacaoVendedor(AjudanteDadosFiltragem filtragem)
        {
            StringBuilder sb = new StringBuilder();
            foreach (String item in filtragem.ObtenhaTodos().Keys)
            {
                EIdentificadorItemFiltragem eItem = EnumeradorAbstrato<EIdentificadorItemFiltragem>.ObtenhaItem(item);
                if (EnumeradorAbstrato<EIdentificadorItemFiltragem>.IsNull(eItem))
                    return "";
                switch (eItem.Identificador)
                {
                    case 1:
                        sb.Append(" AND f.codigo =  ").Append(filtragem.ObtenhaItemFiltragem<IFuncionario>(item).Codigo);
                        break;
                    case 2:
                        sb.Append(" AND cli.codigo_regiao = ").Append(filtragem.ObtenhaItemFiltragem<IRegiao>(item).Codigo);
                        break;
                    case 3:
                        sb.Append(" AND cli.codigo = ").Append(filtragem.ObtenhaItemFiltragem<ICliente>(item).Codigo);
                        break;
                    case 4:
                        sb.Append(" AND cli.codigo_cidade = ").Append(filtragem.ObtenhaItemFiltragem<ICidade>(item).Codigo);
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Lists each active employee who has at least one qualifying invoice header between
        /// dtInicio and dtFim, both days inclusive. The inner joins leave out employees with no
        /// such invoices, so their no-sale records are not reported either.
        /// </summary>
        public IList<ISumarioPositivacaoVendedor> ObtenhaSumarioPositivacaoVendedor(AjudanteDadosFiltragem filtragem, DateTime dtInicio, DateTime dtFim)
        {
            StringBuilder SQL = new StringBuilder();

            // The {0} and {1} placeholders receive the dates later through string.Format. The
            // filter text appended here is formatted as well, so it must contain no braces;
            // numeric codes meet that rule.
            SQL.Append("SELECT f.codigo as codigo, f.nome as nome, count(mcnfs.sequencia) as total_positivacoes FROM funcionario f ")
            .Append("INNER JOIN movimento_cabecalho_nota_fiscal_saida mcnfs ON mcnfs.codigo_do_vendedor = f.codigo ")
            .Append(" AND  mcnfs.data_de_emissao BETWEEN '{0}' AND '{1}' ")
            .Append(" AND mcnfs.venda <> 'O' and mcnfs.entrega NOT IN ('S','I') and mcnfs.outros NOT IN ('CX') ")
            .Append(" INNER JOIN cliente cli ON cli.codigo = mcnfs.codigo_do_cliente ")
            .Append(" WHERE f.inativo = 0 ")
            .Append(MonteFiltroSumarioPositivacaoVendedor(filtragem))
            .Append(" GROUP BY f.codigo, f.nome");

            // The command is wrapped in using here, as in ObtenhaTodos.
            using (IComando comando = ObtenhaComando(string.Format(SQL.ToString(), dtInicio.ToString("yyyy-MM-dd"), dtFim.ToString("yyyy-MM-dd"))))
            {
            ICursor cursor = comando.ObtenhaCursor();
            IList<ISumarioPositivacaoVendedor> lista = new List<ISumarioPositivacaoVendedor>();
            while (cursor.Proximo())
            {
                DTOSumarioPositivacaoVendedor item = new DTOSumarioPositivacaoVendedor();
                IFuncionario funcionario = CriadorFuncionario.Crie();
                funcionario.Codigo = cursor.ObtenhaLongo("codigo");
                funcionario.Nome = cursor.ObtenhaString("nome");
                item.Funcionario = funcionario;
                // TotalNaoVenda counts the records from the second query, so it follows that
                // query's filters rather than the summary's.
                item.TotalPositicacoes = cursor.ObtenhaInteiro("total_positivacoes");
                // This adds one more query per salesperson, plus one client lookup per no-sale
                // record.
                item.MotivosNaoVendaClientes = ObtenhaMotivosNaoVendaVendedor(filtragem, item.Funcionario, dtInicio, dtFim);
                item.TotalNaoVenda = item.MotivosNaoVendaClientes.Count;
                lista.Add(item);
            }
            return lista;
            }
        }

        /// <summary>
        /// Loads one employee's no-sale records within the date range, reading the client, city and
        /// region filters directly by their keys. Unlike the summary filter, an unknown key
        /// elsewhere in the filter does not clear these conditions, and any employee filter is
        /// replaced by the given employee.
        /// </summary>
        private List<IMotivoNaoVendaCliente> ObtenhaMotivosNaoVendaVendedor(AjudanteDadosFiltragem filtragem, IFuncionario funcionario, DateTime dtInicio, DateTime dtFim)
        {
            StringBuilder SQL = new StringBuilder();

            ICidade cidade = filtragem.ObtenhaItemFiltragem<ICidade>(EIdentificadorItemFiltragem.Cidade.Descricao);
            ICliente cliente = filtragem.ObtenhaItemFiltragem<ICliente>(EIdentificadorItemFiltragem.Cliente.Descricao);
            IRegiao regiao = filtragem.ObtenhaItemFiltragem<IRegiao>(EIdentificadorItemFiltragem.Regiao.Descricao);

            // A filter item that comes back null leaves its condition out of the query.
            SQL.Append("SELECT * FROM tb_motivo_nao_venda_cliente mnvc ")
               .Append(" INNER JOIN tb_motivo_nao_venda mnv ON mnvc.fk_motivo_nao_venda = mnv.pk_motivo_nao_venda ")
               .Append(" INNER JOIN cliente cli ON cli.codigo = mnvc.fk_cliente ")
               .Append(" WHERE mnvc.data_ocorrencia BETWEEN '{0}' AND '{1}' ").Append(cliente != null ? " AND mnvc.fk_cliente = " + cliente.Codigo.ToString() : "")
               .Append(cidade != null ? " AND cli.codigo_cidade = " + cidade.Codigo.ToString() : "")
               .Append(regiao != null ? " AND cli.codigo_regiao = " + regiao.Codigo.ToString() : "")
               .Append(" AND mnvc.fk_funcionario = ").Append(funcionario.Codigo);

            using (IComando comando = ObtenhaComando(string.Format(SQL.ToString(), dtInicio.ToString("yyyy-MM-dd"), dtFim.ToString("yyyy-MM-dd"))))
            {
            ICursor cursor = comando.ObtenhaCursor();
            List<IMotivoNaoVendaCliente> lista = new List<IMotivoNaoVendaCliente>();
            while (cursor.Proximo())
            {
                IMotivoNaoVendaCliente item;
                item = CriadorConceitosVenda.CrieMotivoNaoVendaCliente();
                item.Codigo = cursor.ObtenhaLongo("pk_motivo_nao_venda_cliente");
                item.Funcionario = funcionario;
                // Each client is fully loaded through the client mapper by its key, one lookup per
                // row. The reason and occurrence data come from the joined row itself.
                item.Cliente = ObtenhaMapeadorCliente().Consultar(cursor.ObtenhaLongo("fk_cliente"));
                item.DataOcorrencia = cursor.ObtenhaData("data_ocorrencia");
                IMotivoNaoVenda motivo = CriadorConceitosVenda.CrieMotivoNaoVenda();
                motivo.Codigo = cursor.ObtenhaLongo("pk_motivo_nao_venda");
                motivo.Descricao = cursor.ObtenhaString("descricao");
                item.MotivoNaoVenda = motivo;
                item.NumeroProcessamento = cursor.ObtenhaString("numero_processamento");
                lista.Add(item);
            }

            return lista;
            }
        }

        /// <summary>
        /// The client mapper is obtained from its factory on each call.
        /// </summary>
        private IMapeadorCliente ObtenhaMapeadorCliente()
        {
            return CriadorMapeadorConceitosPessoa.CrieMapeadorCliente();
        }

        protected override void iniciar()
        {

        }
    }
}
