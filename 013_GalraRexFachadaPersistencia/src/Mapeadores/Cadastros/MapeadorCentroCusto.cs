/*
 * Maps rows of cadastro_centro_custo to CentroCusto objects. Insert and update SQL is built as
 * literal text and run by the MapeadorCRUD base methods CriarRegistro and EditarRegistro. Criar
 * picks the next code itself from the table's highest code. Reading a row back fills only the
 * code, the description and the principal flag.
 */
using System;
using System.Linq;
using System.Text;
using JalteTia.Persistencia.Interfaces;
using GalraRex.DominioProblema.Cadastros;
using JalteTia.DominioProblema;
using System.Data.SQLite;

namespace GalraRex.FachadaPersistencia.Mapeadores.Cadastros
{
    public class MapeadorCentroCusto : MapeadorCRUD<CentroCusto>
    {
        public MapeadorCentroCusto()
        {
            Tabela = "cadastro_centro_custo";
            CampoIdentificador = "codigo";
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside its '...' literal; for example, d'agua
        /// becomes d''agua. Null stays null, and concatenating null adds nothing, so the SQL then
        /// gets an empty '' literal.
        /// </summary>
        private static string EscaparTexto(string texto)
        {
            return texto == null ? null : texto.Replace("'", "''");
        }

        /// <summary>
        /// Asks the table for MAX(codigo) + 1 and reads it from the first row. proximo stays 0 only
        /// when the cursor yields no row at all.
        /// </summary>
        private long ObterProximoCodigo()
        {
            ICursor cursor = base.ObtenhaComando("SELECT MAX(codigo) + 1 AS proximo FROM cadastro_centro_custo").ObtenhaCursor();
            long proximo = 0;

            if (cursor.Proximo())
            {
                proximo = cursor.ObtenhaLongo("proximo");
            }

            cursor.Dispose();

            return proximo;
        }

        public override Retorno Criar(CentroCusto objeto)
        {
            StringBuilder sqlCampos = new StringBuilder();
            StringBuilder sqlValores = new StringBuilder();

            // Each value appended below must follow this column order: code, description, padrao,
            // empresa, then the two dates.
            sqlCampos.Append("  codigo,descricao,padrao,empresa,data_cadastro,data_alteracao ");

            sqlValores.Append(ObterProximoCodigo().ToString() + ",");
            sqlValores.Append("'" + EscaparTexto(objeto.Nome) + "',");

            // The boolean Principal is stored as 1 or 0 in padrao.
            if (objeto.Principal)
                sqlValores.Append("1,");
            else
                sqlValores.Append("0,");

            sqlValores.Append(objeto.Empresa.ToString() + ",");
            // Both dates get today's date as year-month-day with no time part, so a new row starts
            // with equal creation and change dates.
            sqlValores.Append("'" + DateTime.Now.ToString("yyyy-MM-dd") + "',");
            sqlValores.Append("'" + DateTime.Now.ToString("yyyy-MM-dd") + "'");

            return CriarRegistro(sqlCampos.ToString(), sqlValores.ToString());
        }

        /// <summary>
        /// Updates description, padrao and data_alteracao of the row whose codigo equals Codigo.
        /// empresa and data_cadastro keep their stored values.
        /// </summary>
        public override Retorno Editar(CentroCusto objeto)
        {
            StringBuilder sqlValores = new StringBuilder();

            sqlValores.Append("descricao = '" + EscaparTexto(objeto.Nome) + "',");

            if (objeto.Principal)
                sqlValores.Append("padrao = 1,");
            else
                sqlValores.Append("padrao = 0,");

            sqlValores.Append("data_alteracao = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'");

            return EditarRegistro(sqlValores.ToString(), objeto.Codigo);
        }

        protected override CentroCusto PreencherDominioProblema(ICursor cursor)
        {
            CentroCusto centroCusto = new CentroCusto();

            centroCusto.Codigo = cursor.ObtenhaLongo("codigo");
            centroCusto.Nome = cursor.ObtenhaString("descricao");
            // Any padrao value other than 1, including 0, reads as false. Empresa is not read back
            // from the row.
            centroCusto.Principal = cursor.ObtenhaShort("padrao") == 1;

            return centroCusto;
        }
    }
}
