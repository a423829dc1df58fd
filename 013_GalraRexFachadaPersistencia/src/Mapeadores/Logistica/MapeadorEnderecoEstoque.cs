/*
 * Reads stock addresses from tb_endereco_estoque, each a description plus three flags that allow
 * entries, exits and other movements, and turns each row into an EnderecoEstoque. The list query
 * and the single-record query follow the same steps: build the SQL, open a cursor, fill objects
 * through PreencherDominioProblema, then dispose the cursor in finally. Neither query method
 * throws; a failure ends in whatever result had been built before it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;


namespace GalraRex.FachadaPersistencia.Mapeadores.Logistica
{
    public class MapeadorEnderecoEstoque : MapeadorCRUD<DominioProblema.Logistica.EnderecoEstoque> 
    {
        /// <summary>
        /// Stores the table and key-column names on the MapeadorCRUD base; they match the table and
        /// key that the queries below name in their own SQL.
        /// </summary>
        public MapeadorEnderecoEstoque()
        {
            this.Tabela = "tb_endereco_estoque";
            this.CampoIdentificador = "pk_endereco_estoque";
        }

        /// <summary>
        /// Maps the row the cursor is on. Both query methods call it only after Proximo has moved
        /// the cursor onto a row.
        /// </summary>
        protected override DominioProblema.Logistica.EnderecoEstoque PreencherDominioProblema(ICursor cursor)
        {
            var endEstoque = new DominioProblema.Logistica.EnderecoEstoque();

            endEstoque.Codigo = cursor.ObtenhaLongo("pk_endereco_estoque");
            endEstoque.Descricao = cursor.ObtenhaString("descricao");
            endEstoque.PermitirEntrada = cursor.ObtenhaBoleano("permitir_entrada");
            endEstoque.PermitirSaida = cursor.ObtenhaBoleano("permitir_saida");
            endEstoque.PermitirOutras = cursor.ObtenhaBoleano("permitir_outras");

            return endEstoque;
        }

        /// <summary>
        /// Returns every address sorted by key, so stored codes 3, 1, 2 come back as 1, 2, 3. On an
        /// exception the catch returns the rows already added, which may be a partial list or an
        /// empty one.
        /// </summary>
        public List<DominioProblema.Logistica.EnderecoEstoque> ObterEnderecosEstoque()
        {
            List<DominioProblema.Logistica.EnderecoEstoque> lista = new List<DominioProblema.Logistica.EnderecoEstoque>();

            var sql = new StringBuilder();

            sql.Append("select * from tb_endereco_estoque order by pk_endereco_estoque asc ");

            ICursor cursor = null;
            try
            {
                //Executar comando SQL
                cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor();

                //Processar retorno no caso do resultado possuir registros
                if (cursor.ExisteProximo())
                {
                    while (cursor.Proximo())
                    {
                        lista.Add(this.PreencherDominioProblema(cursor));
                    }
                }

                //Retornar os registros localizados
                return lista;
            }
            catch
            {
                return lista;
            }
            finally
            {
                // The as-cast gives null when ObtenhaComando threw before a cursor was assigned,
                // so the null check skips disposal in that case.
                var descartavel = cursor as System.IDisposable;
                if (descartavel != null) descartavel.Dispose();
            }
        }

        /// <summary>
        /// Looks up one address by key. When no row matches, or the query fails, the result is a
        /// newly constructed EnderecoEstoque rather than null, and a null check cannot tell those
        /// cases apart.
        /// </summary>
        public IEnderecoEstoque ObterEnderecoEstoque(long codigo)
        {
            var enderecoEstoque = new DominioProblema.Logistica.EnderecoEstoque();

            var sql = new StringBuilder();

            sql.Append("select * from tb_endereco_estoque where pk_endereco_estoque = " + codigo.ToString());

            ICursor cursor = null;
            try
            {
                //Executar comando SQL
                cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor();

                //Processar retorno no caso do resultado possuir registros
                if (cursor.ExisteProximo())
                {
                    // Only one row is read, because the filter is on the key column.
                    cursor.Proximo();
                    enderecoEstoque = this.PreencherDominioProblema(cursor);
                }

                //Retornar os registros localizados
                return enderecoEstoque;
            }
            catch
            {
                return enderecoEstoque;
            }
            finally
            {
                var descartavel = cursor as System.IDisposable;
                if (descartavel != null) descartavel.Dispose();
            }
        }
    }
}
