/*
 * Stores and loads each seller's mobile settings (DefinicaoVendedor) in tb_definicao_vendedor_mbl
 * by building SQL text and running it through the inherited ObtenhaComando. Criar and Editar write
 * the main row, then rebuild four link tables (price lists, stock addresses, payment conditions,
 * products) inside the transaction opened by InicieTransacao. Each link table is rebuilt by
 * deleting every row for the seller and inserting one row per selected item. Reads go through
 * PreencherDominioProblema, whose output depends on the shared ConsultaGenerica flag. Passwords
 * are encrypted with UtilitarioCriptografia on write and decrypted on read.
 */
using ForcaDeVendas.DominioProblema.Consultas;
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Enumeradores;
using ForcaDeVendas.DominioProblema.Mobilidade;
using ForcaDeVendas.FachadaPersistencia.Mapeadores.Cadastros;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Seguranca.Autenticacao;
using JalteTia.Seguranca.Interfaces;
using JalteTia.Utilitarios;
using System;
using System.Collections.Generic;
using System.Text;

namespace ForcaDeVendas.FachadaPersistencia.Mapeadores.Recursos
{
    /// <summary>
    /// Link rows are keyed by the seller code (fk_vendedor), not by the definition key, so all
    /// reads and writes of the lists go through Vendedor.Codigo.
    /// </summary>
    public class MapeadorDefinicaoVendedor : MapeadorCRUD<DefinicaoVendedor>
    {
        /// <summary>
        /// Names of the link tables that the Persiste* helpers and ExcluirDefinicaoPeloVendedor
        /// delete from and insert into; the Obter* readers spell the same names directly in their
        /// SQL, so a rename has to change both places.
        /// </summary>
        private readonly string _tabelaListaPrecoDefinicao;
        private readonly string _tabelaCondicoesPagamentoDefinicao;
        private readonly string _tabelaProdutosDefinicao;
        private readonly string _tabelaEnderecoEstoque;

        public MapeadorDefinicaoVendedor() : base()
        {
            // Tabela, Apelido and CampoIdentificador are inherited members; the alias TBV is also
            // used in the field paths returned by ObtenhaCamposConsultaGenerica.
            Tabela = "tb_definicao_vendedor_mbl";
            Apelido = "TBV";
            CampoIdentificador = "pk_definicao_vendedor_mbl";

            TabelaAdicional = new StringBuilder();
            // The join supplies the seller's name from funcionario, and FU is the alias that the
            // generic search field "FU.nome" depends on.
            TabelaAdicional.Append(" INNER JOIN funcionario FU ON FU.codigo = " + Apelido + ".fk_vendedor ");

            CampoAdicional = new StringBuilder();
            // The leading comma lets this text follow the main column list; the NomeVendedor alias
            // is what PreencherDominioProblema reads.
            CampoAdicional.Append(" ,(FU.nome) as NomeVendedor ");

            _tabelaListaPrecoDefinicao = "tb_lista_preco_vendedor_mbl";
            _tabelaCondicoesPagamentoDefinicao = "tb_condicao_pagamento_vendedor_mbl";
            _tabelaProdutosDefinicao = "tb_produto_vendedor_mbl";
            _tabelaEnderecoEstoque = "tb_endereco_estoque_vendedor_mbl";
        }

        /// <summary>
        /// Describes the two columns the generic search may filter on; CampoDB must be a path valid
        /// in the joined select, so it uses the TBV and FU aliases.
        /// </summary>
        public List<DicionarioConsulta> ObtenhaCamposConsultaGenerica()
        {
            List<DicionarioConsulta> camposConsulta = new List<DicionarioConsulta>();
            camposConsulta.Add(new DicionarioConsulta() { Rotulo = "Código vendedor", CampoDB = Apelido + ".fk_vendedor", TipoDado = ETipoDado.Inteiro });
            camposConsulta.Add(new DicionarioConsulta() { Rotulo = "Nome vendedor", CampoDB = "FU.nome", TipoDado = ETipoDado.Texto });
            return camposConsulta;
        }

        public List<DefinicaoVendedor> EfetuaConsultaGenerica(ConsultaGenerica parametros)
        {
            // While the flag is set, PreencherDominioProblema returns only the key and seller,
            // skipping the flags, the password decryption and the four list queries.
            ConsultaGenerica = true;
            try
            {
                return ObterRegistros(parametros);
            }
            finally
            {
                // Reset in finally so that a throwing ObterRegistros does not leave this instance
                // returning partial objects on later reads.
                ConsultaGenerica = false;
            }
        }

        /// <summary>
        /// Inserts the main row, reads back its key, then replaces the seller's link rows, all in
        /// one transaction; returns Retorno(true, key) or Retorno(false, message).
        /// </summary>
        public override Retorno Criar(DefinicaoVendedor objeto)
        {
            // 14 columns, whose order must match the 14 values appended below one for one.
            string campos = "fk_vendedor,utiliza_estoque,visualiza_preco_custo,visualiza_todos_clientes,visualiza_titulos_pendentes,utiliza_limite_inferior_preco,obtenha_todos_produtos,obtenha_todas_condicoes,login,senha,inativo, obtenha_todas_listas_precos,definicao_padrao,obtenha_todos_endereco_estoque";

            StringBuilder campoValor = new StringBuilder();
            campoValor.Append(objeto.Vendedor.Codigo.ToString() + ",");
            // bool.ToString() yields True or False, written unquoted as SQL boolean literals.
            campoValor.Append(objeto.UtilizaEstoque.ToString() + ",");
            campoValor.Append(objeto.VisualizaPrecoCusto.ToString() + ",");
            campoValor.Append(objeto.VisualizaTodosClientes.ToString() + ",");
            campoValor.Append(objeto.VisualizaTitulosPendentes.ToString() + ",");
            campoValor.Append(objeto.UtilizaLimiteInferiorPreco.ToString() + ",");
            campoValor.Append(objeto.ObtenhaTodosProdutos.ToString() + ",");
            campoValor.Append(objeto.ObtenhaTodasCondicoes.ToString() + ",");
            // Text is quoted and single quotes are doubled, e.g. O'Neil becomes 'O''Neil'; a null
            // login concatenates as an empty string and is stored as ''.
            campoValor.Append("'" + EscapeTexto(objeto.Login) + "',");
            // The password is encrypted first and the resulting text escaped, so the stored value
            // is the encrypted form.
            campoValor.Append("'" + EscapeTexto(UtilitarioCriptografia.encryptText(objeto.Senha)) + "',");
            campoValor.Append(objeto.Inativo.ToString() + ",");
            campoValor.Append( objeto.ObtenhaTodasListasPrecos.ToString() + ",");
            campoValor.Append(objeto.DefinicaoPadrao.ToString()+",");
            // Last value, so no trailing comma; StringBuilder.Append(bool) also produces True or
            // False.
            campoValor.Append(objeto.ObtenhaTodosEnderecosEstoque);

            try
            {
                InicieTransacao();

                StringBuilder sql = new StringBuilder();
                sql.Append("INSERT INTO " + Tabela);
                sql.Append("(" + campos + ") ");
                sql.Append("VALUES(" + campoValor + ")");
                ObtenhaComando(sql.ToString()).Execute();

                // The new row's key is taken as the highest key in the table, read on the same
                // connection right after the insert.
                ICursor cursor = ObtenhaComando("SELECT MAX(" + CampoIdentificador + ") AS ultimocodigo FROM " + Tabela).ObtenhaCursor();
                cursor.Proximo();

                long codigoInserido = cursor.ObtenhaLongo("ultimocodigo");

                // The && chain runs the helpers in order and stops at the first false; as written
                // each helper returns true or throws, so all four run. A null list makes foreach
                // throw, which lands in the catch below.
                if (PersisteListaPrecoNaDefinicao(objeto.ListaPrecos, objeto.Vendedor.Codigo) &&
                    PersisteEnderecoEstoqueNaDefinicao(objeto.EnderecosEstoque,objeto.Vendedor.Codigo) &&
                    PersisteCondicaoPagamentoNaDefinicao(objeto.CondicoesPagamento, objeto.Vendedor.Codigo) &&
                    PersisteProdutoNaDefinicao(objeto.Produtos, objeto.Vendedor.Codigo)
                   )
                {
                    // Commit happens only after the main row and every link table have been
                    // written.
                    AceiteTransacao();
                    cursor.Dispose();
                }

                return new Retorno(true, codigoInserido);
            }
            catch (Exception ex)
            {
                // Any failure, including SQL errors from the link helpers, undoes the insert and
                // the partial link changes, and the message goes back to the caller.
                RejeiteTransacao();
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Updates the main row found by objeto.Codigo, then rebuilds the link tables for
        /// objeto.Vendedor.Codigo in the same transaction; the column names are paired with values
        /// here, so order does not matter.
        /// </summary>
        public override Retorno Editar(DefinicaoVendedor objeto)
        {
            StringBuilder campoValor = new StringBuilder();
            campoValor.Append("fk_vendedor = " + objeto.Vendedor.Codigo.ToString() + ",");
            campoValor.Append("utiliza_estoque = " + objeto.UtilizaEstoque.ToString() + ",");
            campoValor.Append("visualiza_preco_custo = " + objeto.VisualizaPrecoCusto.ToString() + ",");
            campoValor.Append("visualiza_todos_clientes = " + objeto.VisualizaTodosClientes.ToString() + ",");
            campoValor.Append("visualiza_titulos_pendentes = " + objeto.VisualizaTitulosPendentes.ToString() + ",");
            campoValor.Append("utiliza_limite_inferior_preco = " + objeto.UtilizaLimiteInferiorPreco.ToString() + ",");
            campoValor.Append("obtenha_todos_produtos = " + objeto.ObtenhaTodosProdutos.ToString() + ",");
            campoValor.Append("obtenha_todas_condicoes = " + objeto.ObtenhaTodasCondicoes.ToString() + ",");
            campoValor.Append("obtenha_todas_listas_precos = " + objeto.ObtenhaTodasListasPrecos.ToString() + ",");
            campoValor.Append("obtenha_todos_endereco_estoque = " + objeto.ObtenhaTodosEnderecosEstoque.ToString() + ",");
            campoValor.Append("login = '" + EscapeTexto(objeto.Login) + "',");
            campoValor.Append("senha = '" + EscapeTexto(UtilitarioCriptografia.encryptText(objeto.Senha)) + "',");
            campoValor.Append("inativo = " + objeto.Inativo.ToString() + ",");
            // Last assignment, with no trailing comma before the WHERE clause.
            campoValor.Append("definicao_padrao = "+ objeto.DefinicaoPadrao.ToString());

            try
            {
                InicieTransacao();

                StringBuilder sql = new StringBuilder();
                sql.Append("UPDATE "+Tabela+" SET ");
                sql.Append(campoValor);
                // The row is chosen by the definition key, while fk_vendedor itself can be changed
                // by the SET list above.
                sql.Append(" WHERE "+CampoIdentificador+" = "+objeto.Codigo.ToString());
                ObtenhaComando(sql.ToString()).Execute();
                
                if (PersisteListaPrecoNaDefinicao(objeto.ListaPrecos, objeto.Vendedor.Codigo) &&
                    PersisteEnderecoEstoqueNaDefinicao(objeto.EnderecosEstoque, objeto.Vendedor.Codigo) &&
                    PersisteCondicaoPagamentoNaDefinicao(objeto.CondicoesPagamento, objeto.Vendedor.Codigo) &&
                    PersisteProdutoNaDefinicao(objeto.Produtos, objeto.Vendedor.Codigo)
                   )
                {
                    AceiteTransacao();
                }

                // Unlike Criar, success carries no key, since the caller already has
                // objeto.Codigo.
                return new Retorno(true);
            }
            catch (Exception ex)
            {
                RejeiteTransacao();
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Null passes through as null; otherwise each ' becomes '' so the value can sit inside a
        /// single-quoted SQL literal.
        /// </summary>
        private static string EscapeTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Replaces the seller's price-list links: deletes all existing rows, then inserts one
        /// (fk_lista_preco, fk_vendedor) row per list. An empty list leaves the seller with no
        /// rows, e.g. lists 3 and 7 for seller 12 yield VALUES(3,12) and VALUES(7,12).
        /// </summary>
        private bool PersisteListaPrecoNaDefinicao(List<ListaPreco> listasPreco, long codigoVendedor)
        {
            if (ExcluirRegistroRelacionadoADefinicao(_tabelaListaPrecoDefinicao, codigoVendedor))
            {
                foreach (ListaPreco lista in listasPreco)
                {
                    StringBuilder campoValor = new StringBuilder();
                    campoValor.Append(lista.Codigo.ToString() + ",");
                    campoValor.Append(codigoVendedor);

                    StringBuilder sql = new StringBuilder();
                    sql.Append("INSERT INTO " + _tabelaListaPrecoDefinicao);
                    sql.Append("(fk_lista_preco,fk_vendedor) ");
                    sql.Append("VALUES(" + campoValor + ")");
                    ObtenhaComando(sql.ToString()).Execute();
                }

                return true;
            }
            else
                return false;
        }
        
        /// <summary>
        /// Same delete-then-insert pattern for payment conditions; duplicate entries in the list
        /// are inserted as separate rows.
        /// </summary>
        private bool PersisteCondicaoPagamentoNaDefinicao(List<CondicaoPagamento> listasCondicoesPagamento, long codigoVendedor)
        {
            if (ExcluirRegistroRelacionadoADefinicao(_tabelaCondicoesPagamentoDefinicao,codigoVendedor))
            {
                foreach (CondicaoPagamento condicao in listasCondicoesPagamento)
                {
                    StringBuilder campoValor = new StringBuilder();
                    campoValor.Append(condicao.Codigo.ToString() + ",");
                    campoValor.Append(codigoVendedor);

                    StringBuilder sql = new StringBuilder();
                    sql.Append("INSERT INTO " + _tabelaCondicoesPagamentoDefinicao);
                    sql.Append("(fk_condicao_pagamento,fk_vendedor) ");
                    sql.Append("VALUES(" + campoValor + ")");
                    ObtenhaComando(sql.ToString()).Execute();
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Product codes are strings, so each is quoted and escaped, unlike the numeric codes of
        /// the other link tables, e.g. code AB'1 for seller 12 gives VALUES('AB''1',12).
        /// </summary>
        private bool PersisteProdutoNaDefinicao(List<Produto> listaProdutos, long codigoVendedor)
        {
            if (ExcluirRegistroRelacionadoADefinicao(_tabelaProdutosDefinicao, codigoVendedor))
            {
                foreach (Produto produto in listaProdutos)
                {
                    StringBuilder campoValor = new StringBuilder();
                    campoValor.Append("'" + EscapeTexto(produto.Codigo) + "',");
                    campoValor.Append(codigoVendedor);

                    StringBuilder sql = new StringBuilder();
                    sql.Append("INSERT INTO " + _tabelaProdutosDefinicao);
                    sql.Append("(fk_produto,fk_vendedor) ");
                    sql.Append("VALUES(" + campoValor + ")");
                    ObtenhaComando(sql.ToString()).Execute();
                }

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Same delete-then-insert pattern for stock addresses, writing fk_endereco_estoque.
        /// </summary>
        private bool PersisteEnderecoEstoqueNaDefinicao(List<EnderecoEstoque> listaEnderecoEstoque, long codigoVendedor)
        {
            if(ExcluirRegistroRelacionadoADefinicao(_tabelaEnderecoEstoque, codigoVendedor))
            {
                foreach(EnderecoEstoque endereco in listaEnderecoEstoque)
                {
                    StringBuilder campoValor = new StringBuilder();
                    campoValor.Append(endereco.Codigo.ToString() + ",");
                    campoValor.Append(codigoVendedor);

                    StringBuilder sql = new StringBuilder();
                    sql.Append("INSERT INTO " + _tabelaEnderecoEstoque);
                    sql.Append("(fk_endereco_estoque,fk_vendedor) ");
                    sql.Append("VALUES(" + campoValor + ")");
                    ObtenhaComando(sql.ToString()).Execute();
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Deletes every row of the given link table for the seller; it always returns true, so the
        /// callers' &amp;&amp; chains continue unless the command throws.
        /// </summary>
        private bool ExcluirRegistroRelacionadoADefinicao(string tabela, long codigoVendedor)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("DELETE FROM " + tabela + " WHERE fk_vendedor = " + codigoVendedor.ToString() + "");
            ObtenhaComando(sql.ToString()).Execute();

            return true;
        }

        /// <summary>
        /// Takes the definition key, loads the definition to learn its seller code, clears that
        /// seller's price-list, payment-condition and product links, then deletes the main row.
        /// </summary>
        public Retorno ExcluirDefinicaoPeloVendedor(long codigo)
        {
            // Runs outside the try, so an exception from ObterRegistro goes to the caller instead
            // of becoming Retorno(false).
            DefinicaoVendedor definicao = ObterRegistro(codigo);

            try
            {
                if (ExcluirRegistroRelacionadoADefinicao(_tabelaListaPrecoDefinicao, definicao.Vendedor.Codigo) &&
                    ExcluirRegistroRelacionadoADefinicao(_tabelaCondicoesPagamentoDefinicao, definicao.Vendedor.Codigo) &&
                    ExcluirRegistroRelacionadoADefinicao(_tabelaProdutosDefinicao, definicao.Vendedor.Codigo))
                {
                    ObtenhaComando("DELETE FROM " + Tabela + " WHERE "+CampoIdentificador+" = " + codigo.ToString()).Execute();
                    return new Retorno(true);
                }
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }


            // Reached only if a delete helper returns false, which the helper shown here never
            // does.
            return new Retorno(false);
        }

        /// <summary>
        /// Builds a DefinicaoVendedor from the current cursor row; with ConsultaGenerica set it
        /// fills only the key and seller, otherwise it also fills every flag and issues one extra
        /// query per list whose "all" flag is false.
        /// </summary>
        protected override DefinicaoVendedor PreencherDominioProblema(ICursor cursor)
        {
            DefinicaoVendedor definicao = new DefinicaoVendedor();

            definicao.Codigo = cursor.ObtenhaLongo("pk_definicao_vendedor_mbl");
            //Montando o vendedor
            definicao.Vendedor.Codigo = cursor.ObtenhaLongo("fk_vendedor");
            // NomeVendedor exists because of the join and alias set in the constructor.
            definicao.Vendedor.Nome = cursor.ObtenhaString("NomeVendedor");
            
            if (ConsultaGenerica)
                return definicao;
            else
            {
                definicao.UtilizaEstoque = cursor.ObtenhaBoleano("utiliza_estoque");
                definicao.VisualizaPrecoCusto = cursor.ObtenhaBoleano("visualiza_preco_custo");
                definicao.VisualizaTodosClientes = cursor.ObtenhaBoleano("visualiza_todos_clientes");
                definicao.VisualizaTitulosPendentes = cursor.ObtenhaBoleano("visualiza_titulos_pendentes");
                definicao.UtilizaLimiteInferiorPreco = cursor.ObtenhaBoleano("utiliza_limite_inferior_preco");

                definicao.Login = cursor.ObtenhaString("login");
                // Reverses the encryption applied in Criar and Editar, so the object holds the
                // plain password.
                definicao.Senha = UtilitarioCriptografia.decryptText(cursor.ObtenhaString("senha"));

                definicao.Inativo = cursor.ObtenhaBoleano("inativo");

                definicao.ObtenhaTodasListasPrecos = cursor.ObtenhaBoleano("obtenha_todas_listas_precos");
                // When the "all price lists" flag is true the link table is not read and
                // ListaPrecos keeps whatever the new object started with; the same rule holds for
                // the three lists below.
                if(!definicao.ObtenhaTodasListasPrecos)
                    definicao.ListaPrecos = ObterListasPreco(definicao.Vendedor.Codigo);                    
                definicao.ObtenhaTodasCondicoes = cursor.ObtenhaBoleano("obtenha_todas_condicoes");
                if(!definicao.ObtenhaTodasCondicoes)
                    definicao.CondicoesPagamento = ObterCondicoesPagamento(definicao.Vendedor.Codigo);
                definicao.ObtenhaTodosProdutos = cursor.ObtenhaBoleano("obtenha_todos_produtos");
                if(!definicao.ObtenhaTodosProdutos)
                    definicao.Produtos = ObterProdutos(definicao.Vendedor.Codigo);
                definicao.ObtenhaTodosEnderecosEstoque = cursor.ObtenhaBoleano("obtenha_todos_endereco_estoque");
                if (!definicao.ObtenhaTodosEnderecosEstoque)
                    definicao.EnderecosEstoque = ObterEnderecoEstoqueVendedor(definicao.Vendedor.Codigo);
                definicao.DefinicaoPadrao = cursor.ObtenhaBoleano("definicao_padrao");

                return definicao;
            }
        }

        private List<ListaPreco> ObterListasPreco(long codigoVendedor)
        {
            List<ListaPreco> ListaPrecos = new List<ListaPreco>();

            // Reads the seller's linked price lists with their names from tb_lista_precos, ordered
            // by list code; a seller with no link rows gets an empty list.
            string sql = " SELECT (TLPV.fk_lista_preco) as CodigoLista,"
                       + "        (LP.nom_lista_precos) as Descricao  "
                       + " FROM tb_lista_preco_vendedor_mbl TLPV "
                       + " INNER JOIN tb_lista_precos LP ON LP.pk_lista_precos = TLPV.fk_lista_preco "
                       + " WHERE TLPV.fk_vendedor = " + codigoVendedor.ToString()
                       + " ORDER BY TLPV.fk_lista_preco ASC ";

            ICursor cursor = ObtenhaComando(sql).ObtenhaCursor();
            while (cursor.Proximo())
            {
                ListaPreco lp = new ListaPreco();
                lp.Codigo = cursor.ObtenhaLongo("CodigoLista");
                lp.Descricao = cursor.ObtenhaString("Descricao");

                ListaPrecos.Add(lp);
            }

            cursor.Dispose();
            return ListaPrecos;
        }

        private List<CondicaoPagamento> ObterCondicoesPagamento(long codigoVendedor)
        {
            List<CondicaoPagamento> CondicoesPagamento = new List<CondicaoPagamento>();

            // Joins the payment-condition link table to condicao_pagamento for the description,
            // ordered by condition code.
            string sql = " SELECT (TBVP.fk_condicao_pagamento) as CodigoPagamento,"
                       + "        CP.descricao  "
                       + " FROM tb_condicao_pagamento_vendedor_mbl TBVP "
                       + " INNER JOIN condicao_pagamento CP ON CP.codigo = TBVP.fk_condicao_pagamento "
                       + " WHERE TBVP.fk_vendedor = " + codigoVendedor.ToString()
                       + " ORDER BY TBVP.fk_condicao_pagamento ASC ";

            ICursor cursor = ObtenhaComando(sql).ObtenhaCursor();
            while (cursor.Proximo())
            {
                CondicaoPagamento cp = new CondicaoPagamento();
                cp.Codigo = cursor.ObtenhaLongo("CodigoPagamento");
                cp.Descricao = cursor.ObtenhaString("descricao");

                CondicoesPagamento.Add(cp);
            }

            cursor.Dispose();
            return CondicoesPagamento;
        }

        private List<Produto> ObterProdutos(long codigoVendedor)
        {
            List<Produto> Produtos = new List<Produto>();

            // Products are ordered by produto.subcodigo rather than by the linked code, and the
            // code is read back as a string to match how it is written.
            string sql = " SELECT (TBVP.fk_produto) as CodigoProduto,"
                       + "        PD.descricao  "
                       + " FROM tb_produto_vendedor_mbl TBVP "
                       + " INNER JOIN produto PD ON PD.codigo = TBVP.fk_produto "
                       + " WHERE TBVP.fk_vendedor = " + codigoVendedor.ToString()
                       + " ORDER BY PD.subcodigo ASC ";

            ICursor cursor = ObtenhaComando(sql).ObtenhaCursor();
            while (cursor.Proximo())
            {
                Produto p = new Produto();
                p.Codigo = cursor.ObtenhaString("CodigoProduto");
                p.Descricao = cursor.ObtenhaString("descricao");

                Produtos.Add(p);
            }

            cursor.Dispose();
            return Produtos;
        }

        private List<EnderecoEstoque> ObterEnderecoEstoqueVendedor(long codigoVendedor)
        {
            List<EnderecoEstoque> enderecos = new List<EnderecoEstoque>();

            // Joins the stock-address link table to tb_endereco_estoque for the description,
            // ordered by address key.
            string sql = " SELECT (TBVE.fk_endereco_estoque) as CodigoEnderecoEstoque,"
                       + "        EE.descricao  "
                       + " FROM tb_endereco_estoque_vendedor_mbl TBVE "
                       + " INNER JOIN tb_endereco_estoque EE ON EE.pk_endereco_estoque = TBVE.fk_endereco_estoque "
                       + " WHERE TBVE.fk_vendedor = " + codigoVendedor.ToString()
                       + " ORDER BY EE.pk_endereco_estoque ASC ";

            ICursor cursor = ObtenhaComando(sql).ObtenhaCursor();
            while (cursor.Proximo())
            {
                EnderecoEstoque enderecoEstoque = new EnderecoEstoque();
                enderecoEstoque.Codigo = cursor.ObtenhaLongo("CodigoEnderecoEstoque");
                enderecoEstoque.Descricao = cursor.ObtenhaString("descricao");

                enderecos.Add(enderecoEstoque);
            }
            cursor.Dispose();

            return enderecos;
        }

        /// <summary>
        /// Returns the seller's settings, but when the default configuration enables multiple users
        /// it returns the row marked definicao_padrao instead and ignores codigoVendedor. Only the
        /// first matching row is used; with no match a new, unfilled DefinicaoVendedor is returned.
        /// </summary>
        public DefinicaoVendedor ObtenhaParametrosDoVendedor(long codigoVendedor)
        {
            string where = " fk_vendedor = "+codigoVendedor.ToString()+" ";

            // A new MapeadorConfiguracao is created on every call, so the default configuration is
            // read fresh each time.
            Configuracao config = new MapeadorConfiguracao().ObterConfiguracaoPadrao();
            if (config.UtilizarVariosUsuarios)
                where = " definicao_padrao = true ";

            DefinicaoVendedor definicao = new DefinicaoVendedor();

            // The inherited select text is followed by the WHERE built above, so the join and
            // NomeVendedor column needed by PreencherDominioProblema are present.
            ICursor cursor = ObtenhaComando(ObtenhaSelectGenerico()+ " WHERE " + where).ObtenhaCursor();
            if (cursor.Proximo())
            {
                definicao = PreencherDominioProblema(cursor);
            }
            cursor.Dispose();

            return definicao;
        }

        /// <summary>
        /// Same as the multi-user branch above: the first row with definicao_padrao = true, or a
        /// new empty object if none exists.
        /// </summary>
        public DefinicaoVendedor ObtenhaDefinicaoPadrao()
        {
            DefinicaoVendedor definicao = new DefinicaoVendedor();

            ICursor cursor = ObtenhaComando(ObtenhaSelectGenerico() + " WHERE definicao_padrao = true ").ObtenhaCursor();
            if (cursor.Proximo())
            {
                definicao = PreencherDominioProblema(cursor);
            }
            cursor.Dispose();

            return definicao;
        }

        /// <summary>
        /// Builds a Vendedor-type credential from the stored login and decrypted password, taking
        /// the codes from the passed seller; returns null when the seller has no settings row, and
        /// uses the first row if there are several.
        /// </summary>
        public ICredencial ObtenhaUsuarioVendedor(Vendedor vendedor)
        {
            StringBuilder sqlDefinicao = new StringBuilder();
            sqlDefinicao.Append("SELECT login,senha FROM tb_definicao_vendedor_mbl WHERE fk_vendedor = " + vendedor.Codigo.ToString());
            ICursor cursor = ObtenhaComando(sqlDefinicao.ToString()).ObtenhaCursor();
            try
            {

            if (cursor.Proximo())
            {
                return new Credencial
                {
                    Codigo = vendedor.Codigo,
                    CodigoEmpresa = vendedor.Empresa.Codigo,
                    Login = cursor.ObtenhaString("login"),
                    Senha = UtilitarioCriptografia.decryptText(cursor.ObtenhaString("senha")),
                    TipoUsuario = JalteTia.Enumeradores.Seguranca.ETipoUsuario.Vendedor
                };
            }
            else
                return null;
            }
            finally
            {
                // The cursor is closed on every path, including both returns inside the try.
                cursor.Dispose();
            }
        }
    }
}
