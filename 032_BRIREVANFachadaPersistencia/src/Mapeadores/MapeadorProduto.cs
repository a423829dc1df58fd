/*
 * Lists the products that belong to a chosen set of product groups. The group codes are quoted and
 * joined into an IN list, and the join keeps only products whose group also exists in grupo. Each
 * row becomes a new Produto whose description passes through UtilitarioTexto.RemoverAcentos.
 */
using System.Data;
using JalteTia.Persistencia.ConexaoBancoDados;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using JalteTia.Utilitarios;
using BRIREVAN.FachadaPersistencia.DominioDoProblema;
using BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces;
using BRIREVAN.FachadaPersistencia.Mapeadores.Interfaces;

namespace BRIREVAN.FachadaPersistencia.Mapeadores
{
    public class MapeadorProduto : MapeadorAbstrato, IMapeadorProduto
    {
        private IProduto produto = new Produto();
        private IGrupoProduto grupoProduto = new GrupoProduto();
        public static IList<long> ListaCodigosGrupo;
        protected override void iniciar()
        {
        }

        public IList<IProduto> ObtenhaTodosProduto(IList<IGrupoProduto> gruposSelecionados)
        {
            // Each code is wrapped in single quotes, with inner quotes doubled and null treated as
            // empty, so A1 and O'X become 'A1' and 'O''X'. A null gruposSelecionados makes Select
            // throw.
            string codigosGrupo = ManipuladorDeLista.ObtemValoresSeparadosPorVirgula(gruposSelecionados.Select(gp => "'"+(gp.Codigo ?? string.Empty).Replace("'", "''")+ "'").ToList());
            StringBuilder sqlEvento = new StringBuilder();
            sqlEvento.Append("SELECT PD.codigo, PD.servico_produto, PD.descricao, PD.preco_varejo FROM produto PD ")
                .Append("INNER JOIN grupo GR ON PD.codigo_grupo = GR.codigo  WHERE PD.codigo_grupo IN ({0}) ")
                .Append("ORDER BY PD.codigo_grupo ASC");
            IList<IProduto> listaProdutos = new List<IProduto>();
            try
            {
                var cursor = ObtenhaComando(string.Format(sqlEvento.ToString(), codigosGrupo)).ObtenhaCursor();

                using (cursor)
                {
                    while (cursor.Proximo())
                    {
                        // A new instance per row; reusing one would fill the list with the same
                        // object holding the last row.
                        produto = new Produto();
                        produto.Codigo = cursor.ObtenhaString("codigo");
                        produto.Definicao = cursor.ObtenhaString("servico_produto");
                        produto.Descricao = UtilitarioTexto.RemoverAcentos(cursor.ObtenhaString("descricao"));
                        produto.preco = cursor.ObtenhaDecimal("preco_varejo");
                        listaProdutos.Add(produto);
                    }
                }
            }
            catch (System.Exception exception)
            {
                // The message carries the innermost exception's text when there is an inner
                // exception, and the caught exception's own text otherwise. The original exception
                // is not attached.
                throw new System.Exception("Não foi possivel Obter a lista de produtos \r\n " + (exception.InnerException?.GetBaseException().Message ?? exception.Message));
            }
            return listaProdutos;
        }
    }
}
