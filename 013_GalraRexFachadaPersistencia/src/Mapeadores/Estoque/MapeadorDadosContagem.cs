/*
 * Reads the stock count and balance-closing data for a product using hand-built SQL over the
 * product, barcode, stock, traceability, stock-address and count tables, and maps the rows into
 * DTOs. Quoted text values pass through EscaparTexto, while numeric ids are appended directly.
 * Every query method catches any exception and returns whatever it has built so far: an empty DTO,
 * a partial list, 0 or false. ObterDadosFechamento calls ObterDadosFechamentoContagem once per
 * product row. AtualizaEstoqueContagem reprocesses the product's stock before it reads the
 * refreshed quantity.
 */
using System;
using System.Collections.Generic;using System.Text;using GalraRex.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Estoque;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Seguranca.Contexto;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis;
using GalraRex.DominioProblema.DTO;

namespace GalraRex.FachadaPersistencia.Mapeadores.Estoque
{
    /// <summary>
    /// Mapper for BalancoDadosContagem rows, built on the MapeadorCRUD base.
    /// </summary>
    public class MapeadorDadosContagem : MapeadorCRUD<BalancoDadosContagem>
    {

        /// <summary>
        /// Stores the table name and key column on the inherited properties, so the base works
        /// against produto by codigo.
        /// </summary>
        public MapeadorDadosContagem()
        {
            this.Tabela = "produto";
            this.CampoIdentificador = "codigo";
        }

        /// <summary>
        /// Builds one BalancoDadosContagem from the current cursor row. The column names must match
        /// the aliases selected in ObterProdutoContagem, such as descricao_rastreabilidade,
        /// quantidade_endereco and descricao_endereco.
        /// </summary>
        protected override BalancoDadosContagem PreencherDominioProblema(ICursor cursor)
        {

            BalancoDadosContagem dadosProduto = new BalancoDadosContagem();
            dadosProduto.CodigoProduto = cursor.ObtenhaString("codigo");
            dadosProduto.DescricaoProduto = cursor.ObtenhaString("descricao");
            dadosProduto.UnidadeProduto = cursor.ObtenhaString("unidade");
            dadosProduto.CodigoBarras = cursor.ObtenhaString("codigo_barras");
            dadosProduto.Estoque = cursor.ObtenhaDouble("quantidade");
            // The traceability and address columns come from LEFT JOINs, so a product without
            // tracking or an address still yields a row, with these columns empty.
            dadosProduto.CodigoRastreabilidade = cursor.ObtenhaLongo("pk_rastreabilidade");
            dadosProduto.Rastreabilidade = cursor.ObtenhaString("identificador");
            dadosProduto.DescricaoRastreabilidade = cursor.ObtenhaString("descricao_rastreabilidade");
            dadosProduto.QuantidadeRastreabilidade = cursor.ObtenhaDouble("quantidade_atual");
            dadosProduto.CodigoEndereco = cursor.ObtenhaInteiro("pk_endereco_estoque");
            dadosProduto.DescricaoEndereco = cursor.ObtenhaString("descricao_endereco");
            dadosProduto.EstoqueEndereco = cursor.ObtenhaDouble("quantidade_endereco");
            dadosProduto.ControlaRastreabilidade = cursor.ObtenhaBoleano("controlar_rastreabilidade");


            return dadosProduto;
        }


        /// <summary>
        /// Finds a single product where condicao matches the product code, a barcode or a
        /// traceability identifier. If nothing matches or the query throws, the result is a new,
        /// unfilled BalancoDadosContagem rather than null.
        /// </summary>
        public BalancoDadosContagem ObterProdutoContagem(string condicao, long endereco)
        {
            BalancoDadosContagem dadosProduto = new BalancoDadosContagem();


            System.Text.StringBuilder stb = new StringBuilder();
            stb.Append("SELECT pd.codigo, pd.descricao, pd.unidade, pd.controlar_rastreabilidade, cb.codigo_barras, est.quantidade, rast.pk_rastreabilidade, rast.identificador, ");
            stb.Append("rast.descricao as descricao_rastreabilidade, rast.quantidade_atual, ee.pk_endereco_estoque, ee.descricao as descricao_endereco, ees.quantidade as quantidade_endereco ");
            stb.Append("FROM produto pd ");
            // INNER JOINs to barcode and stock mean a product with no barcode row or no stock row
            // is never found.
            stb.Append("INNER JOIN codigo_barras cb ");
            stb.Append("ON pd.codigo = cb.codigo ");
            stb.Append("INNER JOIN estoque est ");
            stb.Append("ON pd.codigo = est.codigo_do_produto ");
            //joins para os controles de rastreabilidade e enderecamento
            stb.Append("LEFT JOIN tb_rastreabilidade rast ");
            stb.Append("ON rast.fk_produto = pd.codigo ");
            stb.Append("LEFT JOIN tb_endereco_estoque_rastreabilidade eer ");
            stb.Append("ON rast.identificador = eer.fk_rastreabilidade ");
            stb.Append("LEFT JOIN tb_endereco_estoque ee ");
            stb.Append("ON ee.pk_endereco_estoque = eer.fk_endereco_estoque ");
            // Only the address-balance join is restricted to the endereco argument. The address
            // description comes through the traceability link, so it can describe a different
            // address from the one whose quantity is returned.
            stb.Append("LEFT JOIN tb_endereco_estoque_saldo ees ON ees.fk_produto = pd.codigo and ees.fk_endereco_estoque = " + endereco);

            // The same escaped condicao is tested against three columns. For example, a barcode
            // such as 789123 finds its product even when that value is not a product code.
            stb.Append(" WHERE pd.codigo = '" + EscaparTexto(condicao) + "' ");
            stb.Append("or cb.codigo_barras = '" + EscaparTexto(condicao) + "' ");
            stb.Append("or rast.identificador = '" + EscaparTexto(condicao) + "' ");
            // With LIMIT 1 and no ORDER BY, the database returns only the first matching row when
            // several qualify, such as several lots of one product.
            stb.Append(" LIMIT 1 ");
            try
            {
                ICursor cursor = ObtenhaComando(stb.ToString()).ObtenhaCursor();


                if (cursor.ExisteProximo())
                {
                    // Because of LIMIT 1, this loop fills the DTO at most once.
                    while (cursor.Proximo())
                    {

                        dadosProduto = PreencherDominioProblema(cursor);
                    }
                }
                return dadosProduto;
            }
            catch (Exception)
            {

                return dadosProduto;
            }
        }

        /// <summary>
        /// Returns one closing line per product and item status for a balance, with quantities
        /// summed. A contagem above 0 limits the sum to that count; 0 or less sums all counts in
        /// the balance.
        /// </summary>
        public List<BalancoFechamento> ObterDadosFechamento(long balanco, long contagem)
        {
            List<BalancoFechamento> resultado = new List<BalancoFechamento>();
            StringBuilder stb = new StringBuilder();
            stb.Append("select fk_produto, p.descricao, unidade, marca, custo, bci.status, ");
            stb.Append("sum(quantidade_balanco) as saldo ");
            stb.Append("from tb_balanco_contagem bc ");
            stb.Append("inner join tb_balanco_contagem_item bci on bc.pk_id = bci.fk_contagem ");
            stb.Append("inner join produto p on p.codigo = bci.fk_produto ");
            stb.Append("inner join tb_balanco b on b.pk_id = bc.fk_balanco ");
            stb.Append("where bc.fk_balanco = " + balanco);
            if (contagem > 0)
                stb.Append(" and bci.fk_contagem = " + contagem);
            // Status is part of the grouping, so a product with items in two statuses comes back
            // as two lines. Counts of 5 and 3 with the same status give a single saldo of 8.
            stb.Append(" group by fk_produto, p.descricao, unidade, marca, custo, bci.status ");


            try
            {
                ICursor cursor = ObtenhaComando(stb.ToString()).ObtenhaCursor();
                if (cursor.ExisteProximo())
                {
                    while (cursor.Proximo())
                    {

                        BalancoFechamento BalancoFechamento = new BalancoFechamento();
                        BalancoFechamento.Codigo = cursor.ObtenhaString("fk_produto");
                        BalancoFechamento.Descricao = cursor.ObtenhaString("descricao");
                        BalancoFechamento.Unidade = cursor.ObtenhaString("unidade");
                        BalancoFechamento.Marca = cursor.ObtenhaString("marca");
                        BalancoFechamento.Custo = cursor.ObtenhaDouble("custo");
                        BalancoFechamento.Saldo = cursor.ObtenhaDouble("saldo");
                        BalancoFechamento.StatusItem = cursor.ObtenhaInteiro("status");
                        // Runs one extra query per product. The per-count breakdown covers every
                        // count in the balance, even when contagem restricted the summed saldo.
                        BalancoFechamento.Contagens = ObterDadosFechamentoContagem(BalancoFechamento.Codigo, balanco);


                        resultado.Add(BalancoFechamento);

                    }
                }

                return resultado;


            }
            catch
            {

                return resultado;
            }
        }

        /// <summary>
        /// Lists each count id in the balance with the quantity recorded for the product. A product
        /// counted twice in the same count yields two entries with the same id.
        /// </summary>
        public List<BalancoFechamentoContagem> ObterDadosFechamentoContagem(string produto, long balanco)
        {
            List<BalancoFechamentoContagem> resultado = new List<BalancoFechamentoContagem>();
            StringBuilder stb = new StringBuilder();
            stb.Append("select bc.pk_id, quantidade_balanco from tb_balanco_contagem bc ");
            stb.Append("inner join tb_balanco_contagem_item bci on bc.pk_id = bci.fk_contagem ");
            stb.Append("inner join tb_balanco b on b.pk_id = bc.fk_balanco ");
            stb.Append("where fk_produto = '" + EscaparTexto(produto) + "' and bc.fk_balanco = " + balanco);

            try
            {
                ICursor cursor = ObtenhaComando(stb.ToString()).ObtenhaCursor();
                if (cursor.ExisteProximo())
                {
                    while (cursor.Proximo())
                    {
                        BalancoFechamentoContagem BalancoFechamentoContagem = new BalancoFechamentoContagem();
                        BalancoFechamentoContagem.Contagem = cursor.ObtenhaLongo("pk_id");
                        BalancoFechamentoContagem.QuantidadeContagem = cursor.ObtenhaDouble("quantidade_balanco");



                        resultado.Add(BalancoFechamentoContagem);

                    }
                }

                return resultado;
            }
            catch
            {

                return resultado;
            }
        }

        /// <summary>
        /// Lists a product's movements by combining sales or order movements, open service orders
        /// and entry-invoice lines into one result set. UNION (not UNION ALL) drops identical rows.
        /// </summary>
        public List<DTOMovimentacaoProduto> ObterMovimentacaoProduto(string codigo)
        {


            List<DTOMovimentacaoProduto> resultado = new List<DTOMovimentacaoProduto>();
            StringBuilder stb = new StringBuilder();
            // The product filter is applied to the combined derived table, not inside each branch.
            stb.Append("select * from ( ");
            stb.Append("select codigo_do_produto, nome_do_produto as descricao, quantidade , numero_pedido as numero, data_de_emissao , status  from movimento_orcamento mo ");
            stb.Append("where status in ('V', 'R', 'ES', 'VE') ");
            stb.Append("union ");
            // Service orders and entry invoices get the constant codes OS and E, so the switch
            // below can label every source the same way.
            stb.Append("select cod_item as codigo_do_produto, nome_item as descricao,  quantidade, numero_servico as numero, data as data_de_emissao, 'OS' status from movimento_ordem_servicos mos ");
            stb.Append("where status = 'A' ");
            stb.Append("union ");
            stb.Append("select codigo_do_produto , nome_do_produto as descricao, quantidade , numero , data_de_entrada as data_de_emissao, 'E' as status  from movimento_nota_fiscal_entrada_tmp mnfet ");
            stb.Append(") as tabela where codigo_do_produto = '" + EscaparTexto(codigo) + "'");
            try
            {
                ICursor cursor = ObtenhaComando(stb.ToString()).ObtenhaCursor();
                if (cursor.ExisteProximo())
                {
                    while (cursor.Proximo())
                    {
                        DTOMovimentacaoProduto dtomovimentacaoProduto = new DTOMovimentacaoProduto();
                        dtomovimentacaoProduto.Codigo = cursor.ObtenhaString("codigo_do_produto");
                        dtomovimentacaoProduto.Descricao = cursor.ObtenhaString("descricao");
                        dtomovimentacaoProduto.Quantidade = cursor.ObtenhaDouble("quantidade");
                        dtomovimentacaoProduto.Numero = cursor.ObtenhaLongo("numero");
                        dtomovimentacaoProduto.DataEmissao = cursor.ObtenhaData("data_de_emissao");
                        dtomovimentacaoProduto.Status = cursor.ObtenhaString("status");
                        // Turns status codes into readable labels. Any code not listed keeps its
                        // raw value.
                        switch (dtomovimentacaoProduto.Status)
                        {
                            case "V": dtomovimentacaoProduto.Status = "Pedido de Venda"; break;
                            case "R": dtomovimentacaoProduto.Status = "Reserva de Mercadoria"; break;
                            case "ES": dtomovimentacaoProduto.Status = "Em separação"; break;
                            case "VE": dtomovimentacaoProduto.Status = "Pedido E-commerce"; break;
                            case "OS": dtomovimentacaoProduto.Status = "Ordem de Serviço"; break;
                            case "E": dtomovimentacaoProduto.Status = "Conferência de Entrada"; break;
                        }
                        resultado.Add(dtomovimentacaoProduto);

                    }
                }

                return resultado;


            }
            catch
            {

                return resultado;
            }
        }


        /// <summary>
        /// Builds a stock-processing request for this product alone. It covers the range from a
        /// fixed start date to now for the company stored in the session under EmpresaLogada, then
        /// delegates to MapeadorProcessamentoEstoque.ProcessaEstoqueBalanco.
        /// </summary>
        private bool IniciaProcessamentoEstoque(BalancoDadosContagem produto)
        {

            DtoProcessamentoEstoque dto = new DtoProcessamentoEstoque();
            dto.DataInicial = DateTime.Parse("2000-01-01");
            dto.DataFinal = DateTime.Now;
            dto.Empresa = CriadorConceitosEmpresa.CrieEmpresa();
            dto.Empresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada");
            dto.ProcessamentoPeloInventario = false;
            dto.LerEntidadeOrcamento = true;
            dto.TipoSelecao = DradaRix.PrototipoCriador.Uteis.Enumeradores.EFiltrosPesquisa.Geral;
            dto.Produto = produto.CodigoProduto;
            MapeadorProcessamentoEstoque processamentoEstoque = new MapeadorProcessamentoEstoque();


            return processamentoEstoque.ProcessaEstoqueBalanco(dto);
        }

        /// <summary>
        /// Recalculates the product's stock before reading it, so the returned quantity includes
        /// all movements processed up to now. The value is also written back into dados.Estoque.
        /// </summary>
        public double AtualizaEstoqueContagem(BalancoDadosContagem dados)
        {

            StringBuilder stb = new StringBuilder();
            // Must run before the SELECT below; otherwise the quantity read would be the figure
            // stored before reprocessing.
            IniciaProcessamentoEstoque(dados);
            stb.Append("SELECT quantidade FROM estoque WHERE codigo_do_produto = '" + EscaparTexto(dados.CodigoProduto) + "'");
            try
            {
                ICursor cursor = ObtenhaComando(stb.ToString()).ObtenhaCursor();
                // If the product has no stock row, dados.Estoque keeps its prior value and that
                // value is returned.
                if (cursor.ExisteProximo())
                {
                    cursor.Proximo();
                    dados.Estoque = cursor.ObtenhaDouble("quantidade");

                    
                }
                return dados.Estoque;
            }
            catch (Exception)
            {

                // On a failure, 0 is returned even though dados.Estoque may still hold an earlier
                // value.
                return 0;
            }

        }

        /// <summary>
        /// Tells whether the product appears in a count of some other balance whose status is 1.
        /// The balance passed in is excluded, so a product counted only in the current balance
        /// returns false.
        /// </summary>
        public bool ProdutoEmBalanco(string codigo, long balanco)
        {
            StringBuilder stb = new StringBuilder();
            stb.Append("SELECT * FROM tb_balanco b ");
            stb.Append("INNER JOIN tb_balanco_contagem bc on b.pk_id = bc.fk_balanco ");
            stb.Append("INNER JOIN tb_balanco_contagem_item bci on bc.pk_id = bci.fk_contagem ");
            stb.Append(" WHERE fk_produto = '" + EscaparTexto(codigo) + "' and b.status = 1 " );
            stb.Append(" and b.pk_id <> " + balanco);

            try
            {
                ICursor cursor = ObtenhaComando(stb.ToString()).ObtenhaCursor();
               
                // Only the existence of a row matters. A query failure also reports false.
                return  cursor.ExisteProximo();

               
            }
            catch 
            {

                return false;
            }

          
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal; for example,
        /// AB'1 becomes AB''1. Null stays null, and concatenating it produces an empty literal ''.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
    }
}
