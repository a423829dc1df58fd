/*
 * Persists product categories in the categoria table and rebuilds their parent–child tree. Each
 * SQL statement is built as text and run through ObtenhaComando from the base mapper. Writes map
 * Descricao to column nome, Status to 'A' or 'I', and the parent to codigopai or NULL. Single-row
 * reads go through Montecategoria, which calls Consultar again for the parent, so loading one
 * category walks its ancestor chain with one query per level. ObtenhaTodoscategorias instead reads
 * every row once and links the tree in memory through AjustaInformacoescategorias.
 * AtualizarAssociacoescategoriaProdutos rewrites the produtocategoria links inside one
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Criadores.Metadados.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using JalteTia.Utilitarios.Criadores;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia;
using JalteTia.Persistencia.Interfaces;

namespace GalraRex.FachadaPersistencia.Mapeadores.Logistica
{
    public class MapeadorCategoriaProduto : MapeadorAbstrato, IMapeadorCategoriaProduto
    {
        /// <summary>
        /// Initialization hook of the base mapper; nothing needs setting up here.
        /// </summary>
        protected override void iniciar()
        {
        }

        public ICategoriaProduto Salvar(ICategoriaProduto categoria)
        {
            StringBuilder consulta = new StringBuilder();
            // The code is taken from sequence categoria_seq before the insert and written onto the
            // passed object, so the returned object, which is the same instance, carries the new
            // code.
            categoria.Codigo = ObtenhaProximoCodigo("categoria_seq");            
            consulta.Append(" INSERT INTO categoria ( ");
            consulta.Append(" codigo, ");
            consulta.Append(" nome, ");
            consulta.Append(" status, ");
            consulta.Append(" codigopai) ");
            consulta.Append(" VALUES ( {0}, '{1}', '{2}', {3} );");

            // Single quotes in Descricao are doubled so the name stays inside its SQL literal, and
            // a null Descricao formats as empty text. Status true gives 'A' and false gives 'I',
            // and a missing parent writes the bare word NULL. Example: Codigo 7, Descricao "Pão
            // d'água", Status true, no parent gives VALUES ( 7, 'Pão d''água', 'A', NULL ).
            String consultaFormatada = String.Format(consulta.ToString(),
                categoria.Codigo,
                categoria.Descricao?.Replace("'", "''"),
                categoria.Status ? 'A' : 'I',
                categoria.GrupoProdutoPai != null ? UtilitarioConstrucaoConsulta.Formatar(categoria.GrupoProdutoPai.Codigo) : "NULL");
            ObtenhaComando(consultaFormatada).Execute();
            return categoria;
        }

        /// <summary>
        /// Looks up by Codigo alone and ignores the argument's other fields. Returns null when no
        /// row matches, otherwise a new instance with its parent loaded.
        /// </summary>
        public ICategoriaProduto Consultar(ICategoriaProduto categoria)
        {
            ICategoriaProduto categoriaretorno = null;

            StringBuilder consultaFormatada = new StringBuilder();
            consultaFormatada.Append("SELECT * FROM categoria WHERE codigo = ").Append(categoria.Codigo);

            // Only the first row is read, since codigo identifies a single category.
            using (ICursor cursor = ObtenhaComando(consultaFormatada.ToString()).ObtenhaCursor())
                if (cursor.Proximo())
                    categoriaretorno = Montecategoria(cursor, true);

            return categoriaretorno;
        }

        /// <summary>
        /// Wraps the code in a new category so this overload reuses the object-based lookup.
        /// </summary>
        public ICategoriaProduto Consultar(long codigocategoria)
        {
            ICategoriaProduto PGP = CriadorConceitosLogistica.CrieCategoriaProduto();
            PGP.Codigo = codigocategoria;
            return Consultar(PGP);
        }

        /// <summary>
        /// Uses the same value mapping as Salvar, with the row chosen by Codigo. When no row has
        /// that code nothing changes, and the same object is still returned.
        /// </summary>
        public ICategoriaProduto Alterar(ICategoriaProduto categoria)
        {
            StringBuilder consulta = new StringBuilder();
            consulta.Append(" UPDATE categoria SET ");
            consulta.Append(" nome = '{0}', ");
            consulta.Append(" status = '{1}', ");
            consulta.Append(" codigopai = {2} ");
            consulta.Append(" WHERE codigo = {3}");

            String consultaFormatada = String.Format(consulta.ToString(),
                categoria.Descricao?.Replace("'", "''"),
                categoria.Status ? 'A' : 'I',
                categoria.GrupoProdutoPai != null ? UtilitarioConstrucaoConsulta.Formatar(categoria.GrupoProdutoPai.Codigo) : "NULL",
                categoria.Codigo);

            ObtenhaComando(consultaFormatada).Execute();

            return categoria;
        }

        public Boolean Excluir(ICategoriaProduto categoria)
        {
            StringBuilder consulta = new StringBuilder();
            consulta.Append("DELETE FROM categoria WHERE codigo = {0}");

            String consultaFormatada = String.Format(consulta.ToString(),
                categoria.Codigo);

            // Execute returns the affected row count, so false means no row had that code.
            Int32 ret = ObtenhaComando(consultaFormatada).Execute();

            return ret > 0;
        }

        /// <summary>
        /// Returns direct children only, one level deep. Each child gets the passed category as its
        /// parent instead of a reloaded copy, which is why Montecategoria is called with
        /// carregarPai false. An empty list means the category has no children.
        /// </summary>
        public IList<ICategoriaProduto> ObtenhacategoriasProdutosFilhos(ICategoriaProduto categoria)
        {
            IList<ICategoriaProduto> listaretorno = new List<ICategoriaProduto>();
            StringBuilder consulta = new StringBuilder();
            consulta.Append("SELECT * FROM categoria WHERE codigopai = {0}");

            String consultaFormatada = String.Format(consulta.ToString(),
                categoria.Codigo);

            using (ICursor cursor = ObtenhaComando(consultaFormatada).ObtenhaCursor())
            {
                while (cursor.Proximo())
                {
                    ICategoriaProduto respreenchida = Montecategoria(cursor, false);
                    respreenchida.GrupoProdutoPai = categoria;
                    listaretorno.Add(respreenchida);
                }
            }

            return listaretorno;
        }

        public IList<IProduto> ObtenhaProdutos(ICategoriaProduto categoria)
        {
            IList<IProduto> listaRetorno = new List<IProduto>();
            StringBuilder consulta = new StringBuilder();
            // The WHERE filter on pc.codigocategoria keeps only products that have a link row for
            // this category, and inativo = 0 drops inactive products.
            consulta.Append("SELECT prd.codigo, prd.descricao, prd.tipo, prd.modelo, prd.marca, prd.cor FROM produtocategoria pc ")
                .Append("RIGHT JOIN produto prd ON pc.codigoproduto = prd.codigo ")
                .Append("WHERE pc.codigocategoria = {0} AND prd.inativo = 0 ");


            String consultaFormatada = String.Format(consulta.ToString(), categoria.Codigo);

            using (ICursor cursor = ObtenhaComando(consultaFormatada).ObtenhaCursor())
            {
                while (cursor.Proximo())
                {
                    // Product codes are text, and the descricao column fills Nome.
                    IProduto produto = CriadorConceitosProduto.CrieProduto();
                    produto.Codigo = cursor.ObtenhaString("codigo");
                    produto.Nome = cursor.ObtenhaString("descricao");                    
                    produto.Marca = cursor.ObtenhaString("marca");
                    produto.Cor = cursor.ObtenhaString("cor");
                    produto.Modelo = cursor.ObtenhaString("modelo");
                    produto.Tipo = cursor.ObtenhaString("tipo");
                    listaRetorno.Add(produto);
                }
            }

            return listaRetorno;
        }

        public IList<ICategoriaProduto> ObtenhaTodoscategorias()
        {
            StringBuilder consultaFormatada = new StringBuilder();
            consultaFormatada.Append("SELECT * FROM categoria");

            ICursor cursor = ObtenhaComando(consultaFormatada.ToString()).ObtenhaCursor();
            // dicionarioPai groups categories by their codigopai value: the key is the parent's
            // code and the list holds its children in row order.
            IDictionary<long, IList<ICategoriaProduto>> dicionarioPai = new Dictionary<long, IList<ICategoriaProduto>>();
            IDictionary<long, ICategoriaProduto> dicionariocategorias = new Dictionary<long, ICategoriaProduto>();
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    ICategoriaProduto categoria = CriadorConceitosLogistica.CrieCategoriaProduto();
                    categoria.Codigo = cursor.ObtenhaLongo("codigo");
                    categoria.Descricao = cursor.ObtenhaString("nome");
                    categoria.Status = cursor.ObtenhaString("status") == "A" ? true : false;
                    dicionariocategorias.Add(categoria.Codigo, categoria);

                    // filho holds this row's codigopai value, which serves as the grouping key.
                    long filho = cursor.ObtenhaLongo("codigopai");

                    if (!dicionarioPai.ContainsKey(filho))
                        dicionarioPai.Add(filho, new List<ICategoriaProduto>());
                    dicionarioPai[filho].Add(categoria);
                }
            }

            IList<ICategoriaProduto> listaretorno = new List<ICategoriaProduto>();

            // Roots are the rows grouped under key 0, and AjustaInformacoescategorias attaches the
            // levels below them. Example: rows (1, pai 0), (2, pai 1), (3, pai 1) give [1], where
            // 1.ListaFilhos is [2, 3] and both children point back to 1. With no rows the result
            // is an empty list.
            if (dicionarioPai.Count > 0)
            {
                listaretorno = dicionarioPai[0];
                AjustaInformacoescategorias(listaretorno, dicionarioPai);
            }

            return listaretorno;
        }

        /// <summary>
        /// Replaces every product link of the passed categories. One DELETE removes the links for
        /// all their codes, then one multi-row INSERT adds them back from each category's
        /// ListaProdutos.
        /// </summary>
        public void AtualizarAssociacoescategoriaProdutos(IList<ICategoriaProduto> categorias)
        {
            // Deleta todas as associações existentes
            StringBuilder consultaDel = new StringBuilder();
            consultaDel.Append("DELETE FROM produtocategoria WHERE codigocategoria IN ( ");
            StringBuilder consultaInt = new StringBuilder("INSERT INTO produtocategoria (codigocategoria, codigoproduto) VALUES");
            // Both separators start as a space and become ", " after the first item, so commas
            // appear only between items. Example: category 4 with products "A" and "B" plus
            // category 5 with none gives IN ( 4, 5) and VALUES (4, 'A'), (4, 'B').
            String virgula = " ";
            String virgulacategorias = " ";

            foreach (ICategoriaProduto categoria in categorias)
            {
                consultaDel.Append(String.Format("{0}{1}", virgulacategorias, categoria.Codigo));               
                foreach (IProduto produto in categoria.ListaProdutos)
                {
                    consultaInt.Append(String.Format("{0}({1}, '{2}')", virgula, categoria.Codigo, produto.Codigo?.Replace("'", "''")));
                    virgula = ", ";
                }

                virgulacategorias = ", ";
            }

            // Both statements run between InicieTransacao and AceiteTransacao. On any error
            // RejeiteTransacao undoes the delete as well, and the error is rethrown wrapped.
            IConexao conexao = GerenteConexao.ObtenhaConexao();
            try
            {
                conexao.InicieTransacao();

                ObtenhaComando(consultaDel + ")").Execute(true);
                // virgula holds a comma only after at least one product was appended, so the
                // INSERT is skipped when no category has products rather than sending VALUES with
                // no rows.
                if (virgula.Contains(","))
                    ObtenhaComando(consultaInt.ToString()).Execute(1000, true);

                conexao.AceiteTransacao();
            }            
            catch (Exception erro)
            {
                conexao.RejeiteTransacao();
                throw new Exception("Erro ao atualizar as dados das categorias:", erro);
            }
        }

        /// <summary>
        /// Walks the tree recursively. Each category gets its list from the grouping dictionary, or
        /// an empty list, and each child's GrupoProdutoPai is pointed back at it before the walk
        /// descends. The child lists are the dictionary's own lists, so nodes share them, and rows
        /// not reachable from key 0 are never visited.
        /// </summary>
        private void AjustaInformacoescategorias(IEnumerable<ICategoriaProduto> lista, IDictionary<long, IList<ICategoriaProduto>> dicionariocategoriasPai)
        {
            foreach (ICategoriaProduto conta in lista)
            {
                conta.ListaFilhos = dicionariocategoriasPai.ContainsKey(conta.Codigo)
                                        ? dicionariocategoriasPai[conta.Codigo]
                                        : new List<ICategoriaProduto>();
                foreach (ICategoriaProduto filho in conta.ListaFilhos)
                    filho.GrupoProdutoPai = conta;

                AjustaInformacoescategorias(conta.ListaFilhos, dicionariocategoriasPai);
            }
        }

        /// <summary>
        /// Efetua o mapeamento a partir do <c>ICursor</c>
        /// </summary>
        /// <param name="cursor">Cursor que aponta para o registro obtido do banco de dados</param>
        /// <param name="carregarPai">Indica se deve ser carregado o agrupamento pai</param>
        /// <returns>Instancia mapeada de agrupamento</returns>
        private ICategoriaProduto Montecategoria(ICursor cursor, bool carregarPai)
        {
            ICategoriaProduto categoria = CriadorConceitosLogistica.CrieCategoriaProduto();

            categoria.Codigo = cursor.ObtenhaLongo("codigo");
            categoria.Descricao = cursor.ObtenhaString("nome");
            categoria.Status = cursor.ObtenhaString("status") == "A" ? true : false;

            // Loads the parent only when asked and when codigopai is above 0. Consultar calls back
            // here with carregarPai true, so the whole ancestor chain loads, one query per level.
            if (carregarPai && (cursor.ObtenhaLongo("codigopai") > 0))
            {
                ICategoriaProduto cp = CriadorConceitosLogistica.CrieCategoriaProduto();

                cp.Codigo = cursor.ObtenhaLongo("codigopai");
                categoria.GrupoProdutoPai = Consultar(cp);
            }

            return categoria;
        }
    }
}
