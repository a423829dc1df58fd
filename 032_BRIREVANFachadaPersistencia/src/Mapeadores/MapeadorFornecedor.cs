/*
 * Reads every row of the fornecedor table ordered by code and turns each into a Fornecedor. The
 * SQL upper-cases the corporate name.
 */
using JalteTia.Persistencia.ConexaoBancoDados;
using System.Collections.Generic;
using System.Text;
using BRIREVAN.FachadaPersistencia.DominioDoProblema;
using BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces;
using BRIREVAN.FachadaPersistencia.Mapeadores.Interfaces;
using JalteTia.Persistencia.Interfaces;

namespace BRIREVAN.FachadaPersistencia.Mapeadores
{
    public class MapeadorFornecedor : MapeadorAbstrato, IMapeadorFornecedor
    {
        /// <summary>
        /// Overrides the base hook with no setup, since the query builds its own command.
        /// </summary>
        protected override void iniciar()
        {
        }
        public IList<IFornecedor> ObtenhaTodosFornecedores()
        {
            StringBuilder sqlEvento = new StringBuilder();
            sqlEvento.Append("SELECT codigo, UPPER(razao_social) AS razao_social FROM fornecedor ")
                .Append("ORDER BY codigo ASC");
            // The using block below disposes this cursor even when reading a row throws.
            ICursor cursor = ObtenhaComando(sqlEvento.ToString()).ObtenhaCursor();
            IList<IFornecedor> listaFornecedores = new List<IFornecedor>();

            using (cursor)
            {
                while (cursor.Proximo())
                {
                    var fornecedor = ObtenhaFornecedorDaposicaoAtual(cursor);
                    listaFornecedores.Add(fornecedor);
                }
            }
            return listaFornecedores;
        }
        /// <summary>
        /// Reads codigo as an integer and razao_social as text by column name, so these aliases in
        /// the SELECT must stay unchanged.
        /// </summary>
        private IFornecedor ObtenhaFornecedorDaposicaoAtual(ICursor cursor)
        {
            IFornecedor fornecedor = new Fornecedor();
            fornecedor.Codigo = cursor.ObtenhaInteiro("codigo");
            fornecedor.RazaoSocial = cursor.ObtenhaString("razao_social");
            return fornecedor;
        }
    }
}
