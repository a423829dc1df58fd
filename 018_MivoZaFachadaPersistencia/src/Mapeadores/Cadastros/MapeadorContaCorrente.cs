/*
 * Maps ContaCorrente objects to tb_conta_corrente, keyed by pk_conta_corrente, with fk_banco
 * linking each account to a row of tb_banco. Criar and Editar build column and value text and call
 * the inherited CriarRegistro or EditarRegistro. When that succeeds, they pass a LogSenha entry to
 * GravarLogSenha. Reading goes through PreencherDominioProblema, which also loads the linked
 * Banco, and ObterRegistro finds an account by agency and account number.
 */
using GalraRex.FachadaPersistencia.Mapeadores;
using MivoZa.DominioProblema.Entidades;
using JalteTia.DominioProblema;
using System.Text;
using JalteTia.Persistencia.Interfaces;

namespace MivoZa.FachadaPersistencia.Mapeadores.Cadastros
{
    internal class MapeadorContaCorrente : MapeadorCRUD<ContaCorrente>
    {
        #region Construtores
        public MapeadorContaCorrente()
        {
            this.Tabela = "tb_conta_corrente";
            this.CampoIdentificador = "pk_conta_corrente";
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Doubles single quotes for quoted SQL literals, e.g. 12'3 becomes 12''3. Null stays null
        /// and becomes '' once wrapped in quotes.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        #region IMapeador

        public override Retorno Criar(ContaCorrente objeto)
        {
            // Eight columns, matched one for one and in order by the eight values below; only
            // fk_banco is written unquoted.
            string campos = "fk_banco,descricao,numero_agencia,dv_agencia,nome_agencia,conta_corrente,dv_conta_corrente,operacao_conta";
            StringBuilder valores = new StringBuilder();

            valores.Append(objeto.Banco.Codigo.ToString() + ",");
            valores.Append("'" + EscaparTexto(objeto.Descricao) + "',");
            valores.Append("'" + EscaparTexto(objeto.NumeroAgencia) + "',");
            valores.Append("'" + EscaparTexto(objeto.DvAgencia) + "',");
            valores.Append("'" + EscaparTexto(objeto.NomeAgencia) + "',");
            // NumeroContaCorrente is stored in the column named conta_corrente.
            valores.Append("'" + EscaparTexto(objeto.NumeroContaCorrente) + "',");
            valores.Append("'" + EscaparTexto(objeto.DvContaCorrente) + "',");
            valores.Append("'" + EscaparTexto(objeto.OperacaoConta) + "'");


            Retorno saida = this.CriarRegistro(campos,valores.ToString());
            if (!saida.Status)
                return saida;

            // The log text uses the key returned by the insert in saida.CodigoRegistro rather than
            // objeto.Codigo.
            return this.GravarLogSenha(new LogSenha(System.DateTime.Now, "Inclusão da conta corrente: " + saida.CodigoRegistro.ToString() + " -  " + objeto.Descricao, "Cadastro de conta corrente"));

        }

        public override Retorno Editar(ContaCorrente objeto)
        {
            StringBuilder campos = new StringBuilder();

            campos.Append("fk_banco = " + objeto.Banco.Codigo.ToString() + ", ");
            campos.Append("descricao = '" + EscaparTexto(objeto.Descricao) + "', ");
            campos.Append("numero_agencia = '" + EscaparTexto(objeto.NumeroAgencia) + "', ");
            campos.Append("dv_agencia = '" + EscaparTexto(objeto.DvAgencia) + "', ");
            campos.Append("nome_agencia = '" + EscaparTexto(objeto.NomeAgencia) + "', ");
            campos.Append("conta_corrente = '" + EscaparTexto(objeto.NumeroContaCorrente) + "',");
            campos.Append("dv_conta_corrente = '" + EscaparTexto(objeto.DvContaCorrente) + "',");
            campos.Append("operacao_conta = '" + EscaparTexto(objeto.OperacaoConta) + "' ");

            // The row is chosen by objeto.Codigo. Banco must be set, since its Codigo is written
            // as fk_banco.
            Retorno saida = this.EditarRegistro(campos.ToString(),objeto.Codigo);
            if (!saida.Status)
                return saida;

            return this.GravarLogSenha(new LogSenha(System.DateTime.Now, "Alteração da conta corrente: " + objeto.Codigo.ToString() + " -  " + objeto.Descricao, "Cadastro de conta corrente"));

        }

        protected override ContaCorrente PreencherDominioProblema(ICursor cursor)
        {
            MapeadorBanco mapeadorBanco = new MapeadorBanco();

            ContaCorrente conta = new ContaCorrente();

            conta.Codigo = cursor.ObtenhaLongo(this.CampoIdentificador);
            // A long argument can't bind to MapeadorBanco's ObterRegistro(int), which searches the
            // codigo column. This therefore calls another ObterRegistro overload available on the
            // mapper, passing the fk_banco value.
            conta.Banco = mapeadorBanco.ObterRegistro(cursor.ObtenhaLongo("fk_banco"));
            conta.Descricao = cursor.ObtenhaString("descricao");
            conta.NumeroAgencia = cursor.ObtenhaString("numero_agencia");
            conta.DvAgencia = cursor.ObtenhaString("dv_agencia");
            conta.NomeAgencia = cursor.ObtenhaString("nome_agencia");
            conta.NumeroContaCorrente = cursor.ObtenhaString("conta_corrente");
            conta.DvContaCorrente = cursor.ObtenhaString("dv_conta_corrente");
            conta.OperacaoConta = cursor.ObtenhaString("operacao_conta");

            return conta;
        }

        /// <summary>
        /// Matches both text columns exactly after escaping and returns the first such row, or null
        /// when none match. The cursor is disposed on both paths.
        /// </summary>
        public ContaCorrente ObterRegistro(string agencia, string conta)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT * FROM tb_conta_corrente ");
            sql.Append("WHERE numero_agencia = '" + EscaparTexto(agencia) + "'");
            sql.Append(" AND conta_corrente = '" + EscaparTexto(conta) + "'");

            ICursor cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor();

            if (cursor.Proximo())
            {
                ContaCorrente contaFind = this.PreencherDominioProblema(cursor);
                cursor.Dispose();

                return contaFind;
            }
            else
            {
                cursor.Dispose();

                return null;
            }
        }

        #endregion 

        #endregion

    }
}
