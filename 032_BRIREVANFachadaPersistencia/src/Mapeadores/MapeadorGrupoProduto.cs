/*
 * Lists all product groups from the grupo table sorted by name. It builds a new GrupoProduto for
 * each row and reads the codigo, nome and status columns by name.
 */
using JalteTia.Persistencia.ConexaoBancoDados;
using System.Collections.Generic;
using System.Text;
using BRIREVAN.FachadaPersistencia.DominioDoProblema;
using BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces;
using BRIREVAN.FachadaPersistencia.Mapeadores.Interfaces;

namespace BRIREVAN.FachadaPersistencia.Mapeadores
{
    public class MapeadorGrupoProduto : MapeadorAbstrato, IMapeadorGrupoProduto
    {
        /// <summary>
        /// Reassigned for every row; this initial instance never reaches the list.
        /// </summary>
        private IGrupoProduto grupoProduto = new GrupoProduto();
        protected override void iniciar()
        {
        }

        public IList<IGrupoProduto> ObtenhaTodosGrupoProduto()
        {
            IList<IGrupoProduto> listaGrupos = new List<IGrupoProduto>();
            StringBuilder sqlEvento = new StringBuilder();
            sqlEvento.Append("SELECT * FROM grupo ")
                .Append("ORDER BY nome ASC");
            try
            {
                var cursor = ObtenhaComando(sqlEvento.ToString()).ObtenhaCursor();

                using (cursor)
                {
                    while (cursor.Proximo())
                    {
                        // Each row needs a fresh object, because reusing one would put the same
                        // instance, holding the last row's values, in every list slot.
                        grupoProduto = new GrupoProduto();
                        grupoProduto.Codigo = cursor.ObtenhaString("codigo");
                        grupoProduto.Nome = cursor.ObtenhaString("nome");
                        grupoProduto.Status = cursor.ObtenhaInteiro("status");
                        listaGrupos.Add(grupoProduto);
                    }
                }
            }
            catch (System.Exception exception)
            {
                // Any failure, from opening the cursor to reading a column, surfaces as a plain
                // Exception whose text ends with the original message. The original exception is
                // not attached.
                throw new System.Exception("Não foi possivel Obter os Grupos de produtos \r\n Caso o erro persista entre emm contato com o Suporte Sabre \r\n " + exception.Message );
            }
            return listaGrupos;
        }
    }

    
}
