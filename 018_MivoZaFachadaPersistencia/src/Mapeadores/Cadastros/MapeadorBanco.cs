/*
 * Maps Banco objects to rows of tb_banco, whose key column is pk_banco while the separate codigo
 * column holds CodigoBanco. Criar and Editar build the column and value text by hand and hand it
 * to the inherited CriarRegistro or EditarRegistro. Only after that succeeds do they pass a
 * LogSenha entry to GravarLogSenha. PreencherDominioProblema turns a cursor row back into a Banco,
 * and ObterRegistro uses it to look a bank up by codigo rather than by key.
 */
using GalraRex.FachadaPersistencia.Mapeadores;
using MivoZa.DominioProblema.Entidades;
using JalteTia.DominioProblema;
using System.Text;
using JalteTia.Persistencia.Interfaces;

namespace MivoZa.FachadaPersistencia.Mapeadores.Cadastros
{
    
    internal class MapeadorBanco : MapeadorCRUD<Banco>
    {

        #region Construtores

        public MapeadorBanco()
        {
            Tabela = "tb_banco";
            CampoIdentificador = "pk_banco";
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Doubles each single quote so the text can sit between quotes in the SQL, e.g. A'B
        /// becomes A''B. Null stays null, and concatenating null between the quotes yields the
        /// empty literal ''.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        #region IMapeador

        public override Retorno Criar(Banco objeto)
        {
            string campos = "codigo,nome";
            StringBuilder valores = new StringBuilder();

            valores.Append(objeto.CodigoBanco.ToString() + ",");
            valores.Append("'" + EscaparTexto(objeto.Nome) + "'");

            Retorno saida = this.CriarRegistro(campos,valores.ToString());
            // A failed insert returns its own Retorno at once, so no log entry is written for it.
            if (!saida.Status)
                return saida;

            return this.GravarLogSenha(new LogSenha(System.DateTime.Now,"Inclusão do banco: " + objeto.CodigoBanco.ToString()+ " -  " + objeto.Nome,"Cadastro de banco"));

        }

        public override Retorno Editar(Banco objeto)
        {
            StringBuilder campos = new StringBuilder();

            campos.Append("codigo = " + objeto.CodigoBanco.ToString() + ", ");
            campos.Append("nome = '" + EscaparTexto(objeto.Nome) + "' ");

            // The row is matched by objeto.Codigo, the pk_banco key, so CodigoBanco itself can be
            // changed by an edit.
            Retorno saida = this.EditarRegistro(campos.ToString(), objeto.Codigo);
            if (!saida.Status)
                return saida;

            return this.GravarLogSenha(new LogSenha(System.DateTime.Now, "Alteração do banco: " + objeto.CodigoBanco.ToString() + " -  " + objeto.Nome, "Cadastro de banco"));

        }

        protected override Banco PreencherDominioProblema(ICursor cursor)
        {
            Banco banco = new Banco();

            banco.Codigo = cursor.ObtenhaLongo(CampoIdentificador);
            banco.CodigoBanco = cursor.ObtenhaInteiro("codigo");
            banco.Nome = cursor.ObtenhaString("nome");

            return banco;

        }

        public Banco ObterRegistro(int codigoBanco)
        {
            ICursor cursor = this.ObtenhaComando("SELECT * FROM tb_banco WHERE codigo = " + codigoBanco.ToString()).ObtenhaCursor();

            // Only the first matching row is read, and the cursor is disposed on both branches
            // before returning. Null means no bank has that codigo.
            if(cursor.Proximo())
            { 
                Banco banco = this.PreencherDominioProblema(cursor);

                cursor.Dispose();

                return banco;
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
