using System.Text;
using JalteTia.Persistencia.Interfaces;
using GalraRex.DominioProblema.Cadastros;
using JalteTia.DominioProblema;

namespace GalraRex.FachadaPersistencia.Mapeadores.Cadastros 
{
    /// <summary>
    /// Read-only mapping of the "usuario" table, keyed by "codigo".
    /// </summary>
    public class MapeadorUsuario : MapeadorCRUD<Usuario> 
    {
        public MapeadorUsuario()
            : base()
        {
            Tabela = "usuario";
            this.CampoIdentificador = "codigo";
        }


        /// <summary>
        /// Método que preenche o domínio do problema apartir do cursor
        /// </summary>
        /// <param name="cursor">Cursor com os dados do registro</param>
        protected override Usuario PreencherDominioProblema(ICursor cursor)
        {
            Usuario usuario = new Usuario();
            usuario.Codigo = cursor.ObtenhaLongo("codigo");
            usuario.Nome = cursor.ObtenhaString("nome");
            usuario.TipoDeAcesso = cursor.ObtenhaLongo("tipo_de_acesso");
            usuario.Inativo = cursor.ObtenhaLongo("inativo");

            return usuario;
        }

        /// <summary>
        /// Always returns a Usuario and never null. When the code is not found, or the query
        /// throws, the result is an empty new Usuario, so callers cannot tell "missing" from
        /// "failed".
        /// </summary>
        public Usuario ObterUsuario(long codigo) 
        {
            Usuario usuario = new Usuario();
            StringBuilder sql = new StringBuilder();

            sql.Append("select * from usuario where codigo = " + codigo);
            ICursor cursor = null;
            try
            {
                cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();
                // ExisteProximo is checked before Proximo moves to the row. The cursor is
                // disposed in the finally block.
                if (cursor.ExisteProximo())
                {
                    cursor.Proximo();
                    usuario = PreencherDominioProblema(cursor);
                }
            }
            catch 
            {
                return usuario;
            }
            finally
            {
                if (cursor != null) cursor.Dispose();
            }

            return usuario;
        }

    }
}
