using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ForcaDeVendas.DominioProblema.Mobilidade;
using JalteTia.Persistencia.Interfaces;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios;
using JalteTia.Seguranca.Contexto;
namespace ForcaDeVendas.FachadaPersistencia.Mapeadores.Mobilidade
{
    /// <summary>
    /// Mapeador da classe ItemMovimentacaoMbl
    /// </summary>
    public class MapeadorItemMovimentacaoMbl : MapeadorCRUD<ItemMovimentacaoMbl>
    {
        /// <summary>
        /// Construtor padrão
        /// </summary>
        public MapeadorItemMovimentacaoMbl()
        {
            Tabela = "tb_item_movimentacao_mbl";
            Apelido = "TIM";
            CampoIdentificador = "pk_item_movimentacao_mbl";
            // The joins add product, group and unit columns to the generic select; they are inner
            // joins, so an item whose product, group or unit row is missing is left out of every
            // listing.
            TabelaAdicional = new StringBuilder();
            TabelaAdicional.Append(" INNER JOIN produto PD ON PD.codigo = " + Apelido + ".fk_produto ");
            TabelaAdicional.Append(" INNER JOIN grupo GP ON GP.codigo = PD.codigo_grupo ");
            TabelaAdicional.Append(" INNER JOIN cadastro_unidades CU ON CU.codigo = " + Apelido + ".fk_unidade_mbl ");

            // These aliases are the column names PreencherDominioProblema reads back, so renaming
            // one here means renaming it there too.
            CampoAdicional = new StringBuilder();
            CampoAdicional.Append(" ,(PD.codigo) as CodigoProduto,(PD.descricao) as DescricaoProduto");
            CampoAdicional.Append(" ,(GP.codigo) as CodigoGrupo,(GP.nome) as NomeGrupo ");
            CampoAdicional.Append(" ,(CU.codigo) as CodigoUnidade,(CU.unidade) as Unidade,(CU.descricao) as DescricaoUnidade ");
        }

        /// <summary>
        /// Cria um registro com os dados do item movimentação informado
        /// </summary>
        /// <param name="objeto">Item movimentação com os dados informados</param>
        /// <returns>Retorno com os dados de instrução do item movimentação informado</returns>
        public override Retorno Criar(ItemMovimentacaoMbl objeto)
        {
            // The order of these columns must match the order in which the values are appended
            // below, one value per column.
            string campos = "fk_lista_preco,fk_movimentacao,numero_ordem,percentual_desconto_sugerido,fk_produto,quantidade, "
                            + "quantidade_atendida,valor_ipi,valor_substituicao,valor_venda,fk_unidade_mbl,fk_endereco_estoque,fator_conversao,valor_bruto";
            StringBuilder Valores = new StringBuilder();
                               
            // A missing price list or a code of zero is stored as SQL null rather than as 0.
            Valores.Append( (objeto.ListaPreco == null || objeto.ListaPreco.Codigo == 0 ? "null" : objeto.ListaPreco.Codigo.ToString()) + ",");
            Valores.Append(objeto.Movimentacao.Codigo + ",");
            Valores.Append(objeto.NumeroOrdem + ",");
            Valores.Append(UtilitarioDouble.ToBd(objeto.PercentualDescontoSugerido) + ",");
            // The product code is the only text value; single quotes are doubled so the literal
            // stays closed, and a null code becomes an empty string.
            Valores.Append("'" + (objeto.Produto.Codigo ?? string.Empty).Replace("'", "''") + "',");
            Valores.Append(UtilitarioDouble.ToBd(objeto.Quantidade) + ",");
            Valores.Append(UtilitarioDouble.ToBd(objeto.QuantidadeAtendida) + ",");
            Valores.Append(UtilitarioDouble.ToBd(objeto.ValorIPI)+ ",");
            Valores.Append(UtilitarioDouble.ToBd(objeto.ValorSubstituicao) + ",");
            Valores.Append(UtilitarioDouble.ToBd(objeto.ValorVenda) + ",");
            Valores.Append(objeto.Unidade.Codigo + ",");
            Valores.Append(objeto.CodigoEnderecoEstoque + ",");
            // A conversion factor of zero is stored as 1, so a unit conversion never multiplies by
            // zero.
            Valores.Append((objeto.FatorConversao == 0 ? UtilitarioDouble.ToBd(Decimal.Parse("1")) : UtilitarioDouble.ToBd(objeto.FatorConversao)) + ",");
            Valores.Append(UtilitarioDouble.ToBd(objeto.ValorBruto));

            StringBuilder querySelect = new StringBuilder();
            querySelect.Append("INSERT INTO " + Tabela);
            querySelect.Append("(" + campos + ") ");
            querySelect.Append("VALUES(" + Valores + ")");
            
            // The new key is read back after the insert; a result of zero or less is reported as a
            // failed Retorno instead of an exception.
            this.ObtenhaComando(querySelect.ToString()).Execute();
            long codigo = this.ObtenhaUltimoCodigo(Tabela, CampoIdentificador);
            if (codigo > 0)
            {
                objeto.Codigo = codigo;
                return new Retorno(true, objeto.Codigo);
            }
            return new Retorno(false, 0);  
                   
        }

        /// <summary>
        /// não vai usar
        /// </summary>
        /// <param name="objeto">não vai usar</param>
        /// <returns>não vai usar</returns>
        public override Retorno Editar(ItemMovimentacaoMbl objeto)
        {
            return null;
        }

        /// <summary>
        /// Preenche os dados de um item de movimentação com os dados informados
        /// </summary>
        /// <param name="cursor">Cursor com os dados retornados do banco de dados mobile conforme a execução das rotinas do comando que foi passado.</param>
        /// <returns>Retorna a classe de item movimentação preenchida com os dados retornados do banco de dados conforme a execução das rotinas do comando que foi passado.</returns>
        protected override ItemMovimentacaoMbl PreencherDominioProblema(ICursor cursor)
        {
            ItemMovimentacaoMbl item = new ItemMovimentacaoMbl();
            // Product, group and unit are filled from the joined aliases in the constructor, not
            // from the fk columns, so this only works on a cursor built from the generic select.
            item.Codigo = cursor.ObtenhaLongo("pk_item_movimentacao_mbl");
            // A null price list saved by Criar comes back here as a ListaPreco object with the
            // code the cursor gives for null, never as a null reference.
            item.ListaPreco = new DominioProblema.Entidades.ListaPreco { Codigo = cursor.ObtenhaLongo("fk_lista_preco") };
            item.Movimentacao = new MovimentacaoMbl { Codigo = cursor.ObtenhaLongo("fk_movimentacao") };
            item.NumeroOrdem = cursor.ObtenhaInteiro("numero_ordem");
            item.PercentualDescontoSugerido = cursor.ObtenhaDecimal("percentual_desconto_sugerido");
            item.Produto = new DominioProblema.Entidades.Produto { Codigo=cursor.ObtenhaString("CodigoProduto"),Descricao = cursor.ObtenhaString("DescricaoProduto") ,
                GrupoProduto = new DominioProblema.Entidades.GrupoProduto { Codigo = cursor.ObtenhaString("CodigoGrupo") }};
            item.Quantidade = cursor.ObtenhaDecimal("quantidade");
            item.QuantidadeAtendida = cursor.ObtenhaDecimal("quantidade_atendida");
            item.ValorIPI = cursor.ObtenhaDecimal("valor_ipi");
            item.ValorSubstituicao = cursor.ObtenhaDecimal("valor_substituicao");
            item.ValorVenda = cursor.ObtenhaDecimal("valor_venda");
            item.Unidade = new SabreMiddlewareMbl.PrototipoCriador.DominioProblema.Unidade
            {
                Codigo = cursor.ObtenhaLongo("CodigoUnidade"),
                Descricao = cursor.ObtenhaString("DescricaoUnidade"),
                Mnemonico = cursor.ObtenhaString("Unidade")};
            item.CodigoEnderecoEstoque = cursor.ObtenhaLongo("fk_endereco_estoque");
            item.FatorConversao = cursor.ObtenhaDecimal("fator_conversao");
            item.ValorBruto = cursor.ObtenhaDecimal("valor_bruto");

            return item;
        }

        /// <summary>
        /// Recupera a lista de itens de movimentação cadastrados
        /// </summary>
        /// <returns>Lista de itens de movimentação cadastrados</returns>
        public List<ItemMovimentacaoMbl> ObtenhaTodos()
        {
            List<ItemMovimentacaoMbl> Lista = new List<ItemMovimentacaoMbl>();
            using (ICursor cursorItens = this.ObtenhaComando( this.ObtenhaSelectGenerico()).ObtenhaCursor())
            {
                while (cursorItens.Proximo())
                {
                    Lista.Add(this.PreencherDominioProblema(cursorItens));
                }
            }
            return Lista;
        }

        /// <summary>
        /// Recupera a lista de itens de movimentação cadastrados por movimentação 
        /// </summary>
        /// <param name="codigoMovimentacao">Código da movimentação</param>
        /// <returns>Lista de itens de movimentação cadastrados por movimentação</returns>
        public List<ItemMovimentacaoMbl> ObtenhaTodosPorMovimentacao(long codigoMovimentacao)
        {
            List<ItemMovimentacaoMbl> Lista = new List<ItemMovimentacaoMbl>();
            // The filter is appended after the generic select and its joins; fk_movimentacao is
            // left unqualified, so it must stay unambiguous across the joined tables.
            using (ICursor cursorItens = this.ObtenhaComando(this.ObtenhaSelectGenerico() + " WHERE fk_movimentacao = " +
                codigoMovimentacao).ObtenhaCursor())
            {
                while (cursorItens.Proximo())
                {
                    Lista.Add(this.PreencherDominioProblema(cursorItens));
                }
            }
            return Lista;
        }

        /// <summary>
        /// Grava os itens de movimentação no banco de dados mobile conforme informado
        /// </summary>
        /// <param name="objeto">Movimentação mobile contendo itens a serem gravados</param>
        /// <returns>True se gravação do item ocorreu com sucesso, false se ocorreu algum erro durante a gravação do item</returns>
        public bool InsiraItensMovimentacao(MovimentacaoMbl objeto)
        {
            bool Existe = false;
            try
            {
                // All existing items of the movement are deleted first, so the call replaces the
                // item set; with no items the movement ends up empty and the method returns true.
                this.ObtenhaComando("DELETE FROM "+Tabela+" WHERE fk_movimentacao = "+objeto.Codigo).Execute();

                foreach (var item in objeto.Itens)
                {
                    item.Movimentacao = new MovimentacaoMbl { Codigo = objeto.Codigo };
                    // Items without a unit take the product's default unit before insertion.
                    if (item.Unidade.Codigo == 0)
                        item.Unidade = new MapeadorFonteDados().ObtenhaUnidadePadrao(item.Produto.Codigo);   
                    // A failed insert stops the loop and returns false, but the delete and any
                    // items already inserted are not undone here.
                    if (!this.Criar(item).Status)
                    {
                        return false;
                    }
                }
                    Existe = true;
            }
            catch (Exception erro) {                    
                // Any failure is rethrown as a plain Exception carrying only the message, so the
                // original type and stack trace are lost to callers.
                throw new Exception("Falha ao inserir item movimentação:"+erro.Message);
            }
            return Existe;
        }

    }
}
