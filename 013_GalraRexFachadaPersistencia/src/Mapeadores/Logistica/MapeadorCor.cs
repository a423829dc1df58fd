/*
 * Reads colors from cadastro_cores, either every color linked to a product through its
 * characteristic and size-characteristic rows, or one color by code. Both methods build SQL text
 * and open a cursor through the inherited ObtenhaComando. They map each row to an ICor made by
 * CriadorConceitosProduto and dispose the cursor in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using JalteTia.Persistencia.ConexaoBancoDados;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica;
using JalteTia.Persistencia.Interfaces;
using GalraRex.PrototipoCriador.Criadores.Metadados.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
namespace GalraRex.FachadaPersistencia.Mapeadores.Logistica
{
    public class MapeadorCor : MapeadorAbstrato, IMapeadorCor
    {
        protected override void iniciar()
        {
      
        }
        /// <summary>
        /// Base SELECT reused by ObtenhaCor, which appends its own WHERE clause.
        /// </summary>
        private string ConsultaBase()
        {
            StringBuilder consulta = new StringBuilder();
            consulta.Append(" SELECT codigo, descricao ");
            consulta.Append(" FROM cadastro_cores ");
            return consulta.ToString();
        }

        public IList<ICor> ObtenhaCores(string codigoProduto)
        {
            StringBuilder consulta = new StringBuilder();
            // DISTINCT merges a color that sits on several size-characteristic rows of the same
            // product into one result row.
            consulta.Append(" SELECT DISTINCT COR.codigo, COR.descricao ");
            consulta.Append(" FROM cadastro_caracteristica CDC ");
            consulta.Append(" INNER JOIN cadastro_tamanhocaracteristica CDT ");
            consulta.Append(" ON CDT.codigo_caract = CDC.codigo ");
            consulta.Append(" INNER JOIN cadastro_cores COR ");
            consulta.Append(" ON CDT.codigo_cores = COR.codigo ");
            // Single quotes in the product code are doubled so the value stays inside the SQL
            // literal, e.g. A'1 becomes 'A''1'.
            consulta.Append(string.Format(" WHERE CDC.codigo_produto = '{0}' ", codigoProduto == null ? null : codigoProduto.Replace("'", "''")));
            ICursor cursor = ObtenhaComando(consulta.ToString()).ObtenhaCursor(500);
            IList<ICor> retorno = new List<ICor>();
            ICor cor = null;
            try
            {
                // Each row becomes a new ICor; a product with no matches yields an empty list, not
                // null.
                while (cursor.Proximo())
                {
                    cor = CriadorConceitosProduto.CrieCor();
                    cor.Codigo = cursor.ObtenhaInteiro("codigo");
                    cor.Descricao = cursor.ObtenhaString("descricao");
                    retorno.Add(cor);
                }
            }
            finally
            {
                if (cursor != null)
                {
                    cursor.Dispose();
                }

            }
            return retorno;
        }

        public ICor ObtenhaCor(long codigoCor)
        {
            StringBuilder consulta = new StringBuilder();
            consulta.Append(ConsultaBase());
            consulta.Append(string.Format(" WHERE codigo = {0} ", codigoCor));

            ICursor cursor = ObtenhaComando(consulta.ToString()).ObtenhaCursor(500);
            ICor cor = null;
            try
            {
                // Only the first row is read; when nothing matches, cor stays null and null is
                // returned.
                if (cursor.Proximo())
                {
                    cor = CriadorConceitosProduto.CrieCor();
                    cor.Codigo = cursor.ObtenhaLongo("codigo");
                    cor.Descricao = cursor.ObtenhaString("descricao");


                    // Returning here still runs the finally block, so the cursor is disposed
                    // whether or not a color was found.
                    return cor;
                }
            }
            finally
            {
                if (cursor != null) cursor.Dispose();
            }
            return cor;
        }

    }

}
