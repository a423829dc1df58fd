/*
 * Loads one bank row by its code. ObtenhaBanco appends a WHERE on codigo to the fixed SELECT from
 * ConsultaBase and opens a cursor on the result. If a row comes back, it builds an IBanco through
 * CriadorConceitosFormaPagamento and copies codigo and nome into it; otherwise it returns null.
 */
using System.Linq;
using System.Text;
using JalteTia.Persistencia.Interfaces;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Criadores.DominioProblema;

namespace GalraRex.FachadaPersistencia.Mapeadores.Financeiro
{
    public class MapeadorBanco : JalteTia.Persistencia.ConexaoBancoDados.MapeadorAbstrato, IMapeadorBanco
    {
        protected override void iniciar()
        {
        }

        public IBanco ObtenhaBanco(long codigo)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();

            sql.Append(ConsultaBase());

            // The long is formatted straight into the text, so a code of 7 gives " WHERE codigo =
            // 7 ". ConsultaBase ends with a space, so the two parts join with a separator.
            sql.Append(string.Format(" WHERE codigo = {0} ", codigo));

            using (ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor(500))
            {
                IBanco banco = null;

                if (cursor.Proximo())
                {
                    banco = CriadorConceitosFormaPagamento.CrieBanco();

                    banco.Codigo = cursor.ObtenhaInteiro("codigo");

                    banco.Nome = cursor.ObtenhaString("nome");

                    return banco;
                }

                // This is reached only when the cursor had no row, so banco is still null here.
                return banco;
            }

        }

        private string ConsultaBase()
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.Append(" SELECT codigo, nome ");
            sql.Append(" FROM banco ");

            return sql.ToString();
        }
    }
}
