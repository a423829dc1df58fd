/*
 * Reads the back-office database's sales data and turns the rows into domain objects: clients,
 * products, price lists and prices, payment terms, order and invoice history, stock addresses and
 * balances, users and various settings. Each public method builds a SQL string, opens a cursor
 * through ObtenhaComando, walks it with Proximo and passes each row to a private Preenche or Monte
 * method that reads columns by their SELECT alias. What a vendedor may see comes from helpers that
 * load DefinicaoVendedor through MapeadorDefinicaoVendedor and return SQL fragments. Feature
 * switches come from single-column reads of tb_configuracao_mbl or dados_impressora. Every helper
 * or switch call runs its own query, so each result reflects the data at the moment of that call.
 * The SQL uses PostgreSQL syntax (E'...' literals, DISTINCT ON), and text spliced into literals
 * first passes through TrateAspas.
 */
using ForcaDeVendas.DominioProblema.Dados;
using ForcaDeVendas.DominioProblema.DTO;
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Enumeradores;
using ForcaDeVendas.DominioProblema.Interfaces;
using ForcaDeVendas.DominioProblema.Mobilidade;
using ForcaDeVendas.DominioProblema.Servicos;
using ForcaDeVendas.FachadaPersistencia.Mapeadores.Recursos;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Seguranca.Autenticacao;
using JalteTia.Seguranca.Interfaces;
using JalteTia.Utilitarios;
using JalteTia.Utilitarios.Logger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ForcaDeVendas.FachadaPersistencia.Mapeadores
{
    /// <summary>
    /// Database mapper whose only write is Criar; all other methods are reads. It uses
    /// ObtenhaComando and CriarRegistro, which it does not define here and which come from
    /// MapeadorCRUD.
    /// </summary>
    public class MapeadorFonteDados : MapeadorCRUD<DadosSincronizacao>
    {
        /// <summary>
        /// Returns the duplicidade_produto setting from dados_impressora for the given company, or
        /// 0 when the company has no row there.
        /// </summary>
        public short ObtenhaDuplicarItens(Empresa empresa)
        {
            short duplicarItensRetorno = 0;

            StringBuilder query_duplicar = new StringBuilder("SELECT ")
                .Append(" duplicidade_produto as duplicarItens")
                .Append(" FROM dados_impressora")
                .Append(" WHERE fk_empresa = {0}");


            // The company code is a number, so it goes into the {0} placeholder unquoted; the
            // query text holds no other braces, which string.Format would otherwise treat as
            // placeholders.
            string query_duplicar_formatada = string.Format(query_duplicar.ToString(), empresa.Codigo);

            ICursor cursorEstadoCivil = this.ObtenhaComando(query_duplicar_formatada).ObtenhaCursor();

            using (cursorEstadoCivil)
            {

                // The loop does not stop at the first row, so if several rows match the company,
                // the value from the last row read is the one returned.
                while (cursorEstadoCivil.Proximo())
                {
                    duplicarItensRetorno = cursorEstadoCivil.ObtenhaShort("duplicarItens");
                }
            }

            return duplicarItensRetorno;
        }

        /// <summary>
        /// True when tb_configuracao_mbl says several vendedores can share one device; the
        /// order-history and user queries widen their vendedor filter when this is set.
        /// </summary>
        public bool UtilizaVariosUsuariosNoMesmoAparelho()
        {
            return this.ObtenhaParamentoBoleanoConfiguracaoMbl("utilizar_varios_usuarios");
        }

        /// <summary>
        /// Reads the importar_direto_faturamento flag from the first row of tb_configuracao_mbl;
        /// false when the table is empty.
        /// </summary>
        public bool ImportarVendaDiretoParaFaturamento()
        {
            return this.ObtenhaParamentoBoleanoConfiguracaoMbl("importar_direto_faturamento");
        }

        /// <summary>
        /// Lists per-client prices for every active client the vendedor may see; the optional stock
        /// join is placed between FROM and WHERE, so only products with positive stock remain when
        /// that setting is on.
        /// </summary>
        public List<PrecoCliente> ObtenhaPrecosCliente(long codigoVendedor)
        {
            var listaPreco = new List<PrecoCliente>();


            StringBuilder query = new StringBuilder("SELECT ")
                .Append(" codigo as codigo_produto,")
                .Append(" codigo_cliente as codigo_cliente,")
                .Append(" descricao as descricao,")
                .Append(" codigo_grupo as codigo_grupo,")
                .Append(" marca as marca,")
                .Append(" preco_atacado as preco_atacado,")
                .Append(" preco_varejo as preco_varejo")
                .Append(" FROM preco_cliente PC ")
                .Append(this.ConceitosParaFiltraProdutosApenascomEstoque("PC.codigo"))
                .Append(" WHERE PC.codigo_cliente " + this.PreencheCondicaoClientePorVendedor(codigoVendedor));

            ICursor cursor = this.ObtenhaComando(query.ToString()).ObtenhaCursor();

            using (cursor)
            {
                while (cursor.Proximo())
                {
                    listaPreco.Add(this.PreencheDominioProblemaPrecoCliente(cursor));
                }

                return listaPreco;
            }
        }

        /// <summary>
        /// Maps one preco_cliente row; the product code is cut at its first comma before it is
        /// stored.
        /// </summary>
        private PrecoCliente PreencheDominioProblemaPrecoCliente(ICursor cursor)
        {
            
            var precoCliente = new PrecoCliente();
            var produto = "";
            produto = cursor.ObtenhaString("codigo_produto");

            // Only the text before the first comma is kept, so a code of "1050,2" becomes "1050";
            // codes without a comma pass through unchanged.
            if(produto.Contains(","))
            {
                produto = produto.Substring(0, produto.IndexOf(","));
            }

            precoCliente.produto = new Produto { Codigo = produto };
            precoCliente.descricao = cursor.ObtenhaString("descricao");
            // The client is built with only its code filled in; other client data comes from
            // ObtenhaTodosClientesPorVendedor.
            precoCliente.cliente = new Cliente { Codigo = cursor.ObtenhaLongo("codigo_cliente") };
            precoCliente.marca = cursor.ObtenhaString("marca");
            precoCliente.grupo = cursor.ObtenhaString("codigo_grupo");
            precoCliente.preco_atacado = cursor.ObtenhaDouble("preco_atacado");
            precoCliente.preco_varejo = cursor.ObtenhaDouble("preco_varejo");

            return precoCliente;

        }

        /// <summary>
        /// Returns the price lists the vendedor may use, or, when lists are disabled in
        /// tb_configuracao_mbl, two fixed entries that exist only in memory.
        /// </summary>
        public List<ListaPreco> ObtenhaListasPrecoPorVendedor(long codigoVendedor)
        {
            var listaPreco = new List<ListaPreco>();

            if(this.UtilizaListaPreco())
            {
                // The inner join with tb_preco_produto_lista keeps only lists that have at least
                // one product price, and the GROUP BY collapses the one-row-per-price result back
                // to one row per list.
                var query = new StringBuilder("SELECT ")
               .Append(" LP.pk_lista_precos as Codigo,")
               .Append(" LP.nom_lista_precos as Descricao,")
               .Append(" 1 as SITREG ")
               .Append(" FROM tb_lista_precos LP ")
               .Append(" INNER JOIN tb_preco_produto_lista PL ")
               .Append(" ON PL.fk_lista_precos = LP.pk_lista_precos ")
               .Append(this.PreencheCondicaoListaPrecoPorVendedor(codigoVendedor, "LP.pk_lista_precos"))
               .Append(" GROUP BY LP.pk_lista_precos,LP.nom_lista_precos,SITREG ")
               .Append(" ORDER BY LP.pk_lista_precos ASC ");

                ICursor cursor = this.ObtenhaComando(query.ToString()).ObtenhaCursor();

                using (cursor)
                {
                    while (cursor.Proximo())
                    {
                        listaPreco.Add(this.PreencheDominioProblemaListaPreco(cursor));
                    }
                }
            }
            else
            {
                // The fixed codes 1 and 2 are not read from the database;
                // ObtenhaPrecoDasListasPorVendedor uses the same code 1 and name PADRAO for its
                // fallback prices, so the two stay in step.
                ListaPreco pEspecifica = new ListaPreco { Codigo = 1, Descricao = "PADRAO", Nome = "PADRAO" };
                listaPreco.Add(pEspecifica);

                ListaPreco pCliente = new ListaPreco { Codigo = 2, Descricao = "Por Cliente", Nome = "Por Cliente" };
                listaPreco.Add(pCliente);
            }


            return listaPreco;
        }

        /// <summary>
        /// Returns every price the vendedor's lists hold: for each list it runs one query for
        /// regular prices (TipoPreco 1) and one for promotions valid today (TipoPreco 2). When
        /// lists are disabled, it returns the product table prices under list code 1.
        /// </summary>
        public List<PrecoLista> ObtenhaPrecoDasListasPorVendedor(long codigoVendedor)
        {
            var preco = new List<PrecoLista>();

            if (this.UtilizaListaPreco())
            {
                var queryListaPreco = new StringBuilder("SELECT ")
                .Append(" LP.pk_lista_precos as Codigo,")
                .Append(" LP.nom_lista_precos as Descricao,")
                .Append(" 1 as SITREG ")
                .Append(" FROM tb_lista_precos LP ")
                .Append(" INNER JOIN tb_preco_produto_lista PL ")
                .Append(" ON PL.fk_lista_precos = LP.pk_lista_precos ")
                .Append(this.PreencheCondicaoListaPrecoPorVendedor(codigoVendedor, "LP.pk_lista_precos"))
                .Append(" GROUP BY LP.pk_lista_precos,LP.nom_lista_precos,SITREG ")
                .Append(" ORDER BY LP.pk_lista_precos ASC ");

                ICursor cursor = this.ObtenhaComando(queryListaPreco.ToString()).ObtenhaCursor();

                using (cursor)
                {
                    while (cursor.Proximo())
                    {
                        // Builds the list the same way as PreencheDominioProblemaListaPreco; only
                        // Codigo is used by the price queries, while the names go into nothing
                        // returned here.
                        var codigoListaPreco = new ListaPreco();
                        codigoListaPreco.Codigo = cursor.ObtenhaLongo("Codigo");
                        codigoListaPreco.Descricao = SubstituaCaracteres(cursor.ObtenhaString("Descricao"));
                        codigoListaPreco.Nome = SubstituaCaracteres(cursor.ObtenhaString("Descricao"));

                        // Each call numbers its rows from 1, so PrecoLista.Codigo repeats across
                        // lists and between regular and promotional prices: list 5 with three
                        // prices and two promotions yields codes 1, 2, 3 and then 1, 2. Only the
                        // pair CodigoListaPreco and TipoPreco tells them apart.
                        preco.AddRange(this.ObtenhaPrecosLista(codigoListaPreco));
                        preco.AddRange(this.ObtenhaPrecosListaPromocao(codigoListaPreco));
                    }
                }
            }
            else
            {
                // Mirrors the PADRAO entry that ObtenhaListasPrecoPorVendedor returns when lists
                // are disabled, so the prices point at a list the caller also receives.
                var listaPrecoPlanilha = new ListaPreco { Codigo = 1, Descricao = "PADRAO", Nome = "PADRAO" };
                preco.AddRange(this.ObtenhaPrecosBase(listaPrecoPlanilha, codigoVendedor));
                

            }

            return preco;
        }

        /// <summary>
        /// Nome and Descricao are both filled from the same Descricao column after quotes are
        /// stripped and backslashes become slashes.
        /// </summary>
        private ListaPreco PreencheDominioProblemaListaPreco(ICursor cursor)
        {
            return new ListaPreco
            {
                Codigo = cursor.ObtenhaLongo("Codigo"),
                Descricao =  SubstituaCaracteres(cursor.ObtenhaString("Descricao")),
                Nome = SubstituaCaracteres(cursor.ObtenhaString("Descricao"))
            };
        }

        /// <summary>
        /// Reads the same utilizar_varios_usuarios setting as UtilizaVariosUsuariosNoMesmoAparelho.
        /// </summary>
        private bool UtilizaVariosUsuariosPorAparelho()
        {
            return this.ObtenhaParamentoBoleanoConfiguracaoMbl("utilizar_varios_usuarios");
        }


        /// <summary>
        /// Switch that decides whether price lists, list links and list prices are read from
        /// tb_lista_precos and related tables or replaced by fixed fallbacks.
        /// </summary>
        private bool UtilizaListaPreco()
        {
            return this.ObtenhaParamentoBoleanoConfiguracaoMbl("utiliza_lista_preco");
        }


        /// <summary>
        /// True only when utiliza_tabela_precos for this company equals 2; no row for the company
        /// gives false.
        /// </summary>
        public bool UtilizaListaPrecoPorItem(long codigoEmpresa)
        {
            ICursor cursorParamentetro = this.ObtenhaComando("SELECT utiliza_tabela_precos FROM dados_impressora WHERE fk_empresa = " + codigoEmpresa).ObtenhaCursor();
            using (cursorParamentetro)
            {
                if (cursorParamentetro.Proximo())
                    return cursorParamentetro.ObtenhaInteiro("utiliza_tabela_precos") == 2;
            }
            return false;
        }

        /// <summary>
        /// Reads decimal_lista_preco for the company from dados_impressora; when the company has no
        /// row there, the result is false.
        /// </summary>
        public bool UtilizaListaPrecoVinculadaEnderecoEstoque(long codigoEmpresa)
        {
            ICursor cursorParamentetro = this.ObtenhaComando("SELECT decimal_lista_preco FROM dados_impressora WHERE fk_empresa = " + codigoEmpresa).ObtenhaCursor();
            using (cursorParamentetro)
            {
                if (cursorParamentetro.Proximo())
                    return cursorParamentetro.ObtenhaInteiro("decimal_lista_preco") == 3; //3- utiliza tabela de preco vinculada ao endereco de estoque;
            }
            return false;
        }

        /// <summary>
        /// True only when estoque_negativo for the company equals 1; any other value, or no row,
        /// gives false.
        /// </summary>
        public bool TrabalhaComEstoqueNegativo(long codigoEmpresa)
        {
            ICursor cursorParamentetro = this.ObtenhaComando("SELECT estoque_negativo FROM dados_impressora WHERE fk_empresa = " + codigoEmpresa).ObtenhaCursor();
            using (cursorParamentetro)
            {
                if (cursorParamentetro.Proximo())
                    return cursorParamentetro.ObtenhaInteiro("estoque_negativo") == 1;
            }
            return false;
        }


        /// <summary>
        /// Switch for stock addresses: it changes how product quantities are summed, adds joins to
        /// the product query and gates the address and balance lists.
        /// </summary>
        private bool UtilizaEnderecoEstoque()
        {
            return this.ObtenhaParamentoBoleanoConfiguracaoMbl("utiliza_endereco_estoque");
        }

        /// <summary>
        /// When set, client code 0 is added to the clients a vendedor can see in
        /// PreencheCondicaoClientePorVendedorAvancado.
        /// </summary>
        private bool permitirVendasConsumidorFinal() {
            return this.ObtenhaParamentoBoleanoConfiguracaoMbl("permitir_vendas_consumidor_final");
        }

        /// <summary>
        /// When set, ConceitosParaFiltraProdutosApenascomEstoque and ObtenhaSelectProduto add
        /// conditions that drop products whose estoque quantity is not above zero.
        /// </summary>
        private bool EnviaApenasProdutoComEstoque()
        {
            return this.ObtenhaParamentoBoleanoConfiguracaoMbl("produto_com_estoque");
        }

        /// <summary>
        /// Number of days of history sent on a first sync; used as "current_date - N" in the
        /// movement queries.
        /// </summary>
        private int PeridoEmDiasParaEnviarMovimentacoes()
        {
            return this.ObtenhaParamentoInteiroConfiguracaoMbl("periodo_movimentacoes");
        }

        /// <summary>
        /// Fallback prices taken straight from the produto table when price lists are off; every
        /// row is tagged TipoPreco 1 and given the code of the list passed in.
        /// </summary>
        private IList<PrecoLista> ObtenhaPrecosBase(ListaPreco listaPreco, long codigoVendedor)
        {
            IList<PrecoLista> prelitas = new List<PrecoLista>();

            var selectPrecoBase = new StringBuilder("SELECT ")
                .Append(" p.codigo as Produto, ")
                .Append(" p.preco_atacado as ValorAtacado, ")
                .Append(" p.preco_varejo as ValorVarejo, ")
                .Append(" p.custo as ValorCusto, ")
                .Append(" p.desconto_varejo as DescontoVarejo,")
                .Append(" p.desconto_atacado as DescontoAtacado,")
                .Append(" 1 as TipoPreco ")
                .Append(" FROM produto p ")
                .Append(" INNER JOIN cadastro_unidades u ON p.codigo_unidade = u.codigo ")
                .Append(" INNER JOIN tb_marca m ON p.fk_marca = m.pk_marca ")
                .Append(this.ConceitosParaFiltraProdutosApenascomEstoque("p.codigo"))
                .Append(" WHERE " + this.PreencheCondicaoProdutosPorVendedor(codigoVendedor, "p.codigo"));


            ICursor cursor = this.ObtenhaComando(selectPrecoBase.ToString()).ObtenhaCursor();
            using (cursor)
            {
                // Row numbers start at 1 per call and become PrecoLista.Codigo, as in the list
                // price methods.
                long contador = 1;
                while (cursor.Proximo())
                    prelitas.Add(this.PreencheDominioProblemaPrecoLista(cursor, listaPreco, contador++));
            }

            return prelitas;
        }

        /// <summary>
        /// Returns client groups created or changed on or after dataSincronismo; the value is
        /// compared as text inside an E'' literal, so it must be in a form the database can compare
        /// with data_cadastro and data_alteracao.
        /// </summary>
        public List<GrupoCliente> ObtenhaGruposCliente(string dataSincronismo)
        {
            var gruposClientes = new List<GrupoCliente>();

            StringBuilder query = new StringBuilder("SELECT ")
               .Append("gc.codigo as Codigo,")
               .Append("gc.descricao as Nome,")
               .Append("gc.empresa as Empresa, ")
               .Append("1 as SITREG ")
               .Append(" FROM grupo_clientes gc ")
               .Append(" WHERE (gc.data_cadastro >= E'" + TrateAspas(dataSincronismo) +"' ")
               .Append(" OR gc.data_alteracao >= E'" + TrateAspas(dataSincronismo) + "') " )
               .Append(" ORDER BY gc.codigo ASC ");

            ICursor cursor = this.ObtenhaComando(query.ToString()).ObtenhaCursor();

            using (cursor)
            {
                while (cursor.Proximo())
                {
                    gruposClientes.Add(this.MonteItemFonteDadosGrupoCliente(cursor));
                }
            }

            return gruposClientes;
        }

        /// <summary>
        /// Only code, name and company code are read; the SITREG column the query adds is not used.
        /// </summary>
        private GrupoCliente MonteItemFonteDadosGrupoCliente(ICursor cursor)
        {
            return new GrupoCliente
            {
                Codigo = cursor.ObtenhaLongo("Codigo"),
                Nome = cursor.ObtenhaString("Nome"),
                Empresa = new Empresa { Codigo = cursor.ObtenhaLongo("Empresa") }
            };
        }

        /// <summary>
        /// Returns the clients the vendedor may see that were created or changed since
        /// dataSincronismo, each with a principal and a billing address record.
        /// </summary>
        public List<ClienteMbl> ObtenhaTodosClientesPorVendedor(long codigoVendedor, string dataSincronismo)
        {
            var clientes = new List<ClienteMbl>();

            // DISTINCT ON keeps one row per client even when the left join with
            // tb_cliente_mobilidade matches several rows; PostgreSQL requires the ORDER BY
            // cl.codigo at the end to start with the same expression. Zero payment and city codes
            // are turned into NULL in the SELECT.
            var queryClientes = new StringBuilder("SELECT DISTINCT ON (cl.codigo) ")
                .Append("cl.codigo as Codigo,cl.empresa,")
                .Append("(CASE WHEN cl.codigo_pagamento = 0 THEN NULL ELSE codigo_pagamento END) as CondicaoPagamento,")
                .Append("(SELECT CT.fk_transportadora FROM tb_cliente_transportadora CT WHERE CT.fk_cliente = CL.codigo LIMIT 1) as CodigoTransportadora,")
                .Append("codigo_grupo_cliente as GrupoCliente,")
                .Append("1 as ListaPreco,")
                .Append("cl.codigo_regiao as Regiao,")
                .Append("cl.codigo_vendedor as Vendedor, ")
                .Append("cl.razao_social as RazaoSocial,")
                .Append("cl.nome_fantasia as NomeFantasia,")
                .Append("cl.cgc as CpfCnpj,")
                .Append("cl.limite_credito as LimiteCredito,")
                .Append("cl.pessoa as TipoPessoa,")
                .Append("cl.inativo as Inativo,")
                .Append("(CASE cc.codigo WHEN 0 THEN NULL ELSE cc.codigo END) as CidadePrincipal,")
                .Append("cl.obs_restricao as MotivoBloqueio,")
                .Append("cl.restricao as Bloqueado,")
                .Append("cl.telefone as TelefonePrincipal,")
                .Append("cl.endereco as EnderecoPrincipal, ")
                .Append("cl.contatos as ContatoPrincipal, ")
                .Append("cl.bairro as BairroPrincipal, ")
                .Append("cl.cep as CepPrincipal,")
                .Append("cc.estado as EstadoPrincipal,")
                .Append("(SELECT email FROM tb_email t_e ")
                .Append(" INNER JOIN tb_email_cliente te_c ON te_c.fk_email = t_e.pk_email ")
                .Append(" WHERE t_e.tipo_email = 2 AND te_c.fk_cliente = cl.codigo LIMIT 1) as EmailPrincipal,")
                .Append("cl.endereco_cobranca as EnderecoCobranca,")
                .Append("cl.bairro_cobranca as BairroCobranca,")
                .Append("cl.cep_cobranca as CepCobranca, ")
                .Append("(CASE coalesce(cc1.codigo,0) WHEN 0 THEN NULL ELSE cc1.codigo END) as CidadeCobranca,")
                .Append("(CASE coalesce(cc1.codigo,0) WHEN 0 THEN NULL ELSE cc1.estado END) as EstadoCobranca,")
                .Append("cl.telefone_cobranca as TelefoneCobranca, ")
                .Append("cl.observacoes as Observacoes, ")
                .Append("(SELECT email FROM tb_email t_e ")
                .Append(" INNER JOIN tb_email_cliente te_c ON te_c.fk_email = t_e.pk_email ")
                .Append(" WHERE t_e.tipo_email = 6 AND te_c.fk_cliente = cl.codigo LIMIT 1) as EmailCobranca,")
                .Append("cl.inscricao_estadual as InscricaoEstadual, ")
                .Append("cl.orgao_emissor as OrgaoEmissor, ")
                .Append("cl.identidade as NumeroRegistro ")
                .Append(" FROM cliente cl ")
                .Append(" LEFT JOIN tb_cliente_mobilidade cm ON cm.fk_cliente_erp = cl.codigo ")
                .Append(" LEFT JOIN cadastro_cidades cc ON cc.codigo = cl.codigo_cidade ")
                .Append(" LEFT JOIN cadastro_cidades cc1 ON cc1.codigo = cl.codigo_cidade_cobranca ");

            // Clients without a group or a principal city are left out, whatever the vendedor may
            // otherwise see.
            queryClientes.Append(" WHERE " + this.PreencheCondicaoClientePorVendedorAvancado(codigoVendedor))
                .Append(" AND cl.codigo_grupo_cliente IS NOT NULL ")
                .Append(" AND cl.codigo_cidade IS NOT NULL ")
                .Append(" AND (cl.data_cadastro >= E'" + TrateAspas(dataSincronismo) + "' ")
                .Append(" OR cl.data_alteracao >= E'" + TrateAspas(dataSincronismo) + "') ")
                .Append(" ORDER BY cl.codigo ");

            ICursor cursorClientes = this.ObtenhaComando(queryClientes.ToString()).ObtenhaCursor();

            using (cursorClientes)
            {
                while (cursorClientes.Proximo())
                {
                    clientes.Add(this.PreencheDominioProblemaCliente(cursorClientes));
                }
            }

            return clientes;
        }

        /// <summary>
        /// Maps one client row into a ClienteMbl holding a PessoaMbl, which in turn holds the
        /// principal and billing DadosPessoaMbl records.
        /// </summary>
        private ClienteMbl PreencheDominioProblemaCliente(ICursor cursor)
        {

           
            var cliente = new ClienteMbl();

            cliente.Codigo = cursor.ObtenhaLongo("Codigo");
            // The back-office client code fills both Codigo and IdRetaguarda.
            cliente.IdRetaguarda = cursor.ObtenhaLongo("Codigo");
            cliente.Empresa = new Empresa { Codigo = cursor.ObtenhaLongo("empresa") };
            cliente.Vendedor = new Vendedor { Codigo = cursor.ObtenhaLongo("Vendedor") };
            cliente.CondicaoPagamento = cursor.ObtenhaLongo("CondicaoPagamento");
            cliente.CodigoTransportadora = cursor.ObtenhaLongo("CodigoTransportadora");
            // Only the value 1 marks the client inactive; any other value leaves Inativo false.
            cliente.Inativo = cursor.ObtenhaInteiro("inativo") == 1;
            cliente.LimiteCredito = cursor.ObtenhaDecimal("LimiteCredito");
            cliente.MotivoBloqueio = SubstituaCaracteres(cursor.ObtenhaString("MotivoBloqueio"));
            cliente.Bloqueado = cursor.ObtenhaBoleano("Bloqueado");

            cliente.Observacao = SubstituaCaracteres(cursor.ObtenhaString("Observacoes"));
            cliente.SituacaoIntegracao = ESituacaoIntegracao.ImportadoERPMDW;
            // Grupo is not created here, so this assignment needs the new ClienteMbl to already
            // hold a Grupo instance.
            cliente.Grupo.Codigo = cursor.ObtenhaLongo("GrupoCliente");

            var pessoa = new PessoaMbl();

            pessoa.Codigo = cursor.ObtenhaLongo("Codigo");
            pessoa.CpfCnpj = cursor.ObtenhaString("CpfCnpj");
            pessoa.TipoPessoa = (short)cursor.ObtenhaInteiro("TipoPessoa");
            pessoa.InscricaoEstadual = cursor.ObtenhaString("InscricaoEstadual");
            pessoa.RazaoSocial = cursor.ObtenhaString("RazaoSocial");
            pessoa.Nome = cursor.ObtenhaString("NomeFantasia");
            pessoa.OrgaoEmissor = cursor.ObtenhaString("OrgaoEmissor");
            pessoa.NumeroRegistro = cursor.ObtenhaString("NumeroRegistro");

            // Contact text passes through RemoverCaracteresEspeciais and then RemoverCrLf, in that
            // order, before it is stored.
            var principal = new DadosPessoaMbl
            {
                Cidade = new Cidade() { Codigo = cursor.ObtenhaLongo("CidadePrincipal") },
                DescricaoEndereco = cursor.ObtenhaString("EnderecoPrincipal"),
                Email = cursor.ObtenhaString("EmailPrincipal"),
                Contato = UtilitarioTexto.RemoverCrLf(UtilitarioTexto.RemoverCaracteresEspeciais(cursor.ObtenhaString("ContatoPrincipal"))),
                Pessoa = pessoa,
                Estado = cursor.ObtenhaString("EstadoPrincipal"),
                NomeBairro = cursor.ObtenhaString("BairroPrincipal"),
                NumeroCEP = cursor.ObtenhaString("CepPrincipal"),
                Telefone = cursor.ObtenhaString("TelefonePrincipal"),
                TipoDadosPessoaEnum = ETipoDadosPessoa.Principal
            };

            // The record is registered under its own type, so the principal and billing entries
            // sit side by side in the same PessoaMbl.
            pessoa.AdicioneDadosPessoa(principal.TipoDadosPessoaEnum, principal);

            // The query has no billing contact column, so the billing record reuses
            // ContatoPrincipal; its city, state, email and phone come from the billing columns.
            var cobranca = new DadosPessoaMbl
            {
                Cidade = new Cidade() { Codigo = cursor.ObtenhaLongo("CidadeCobranca") },
                DescricaoEndereco = cursor.ObtenhaString("EnderecoCobranca"),
                Email = cursor.ObtenhaString("EmailCobranca"),
                Contato = UtilitarioTexto.RemoverCrLf(UtilitarioTexto.RemoverCaracteresEspeciais(cursor.ObtenhaString("ContatoPrincipal"))),
                Pessoa = pessoa,
                Estado = cursor.ObtenhaString("EstadoCobranca"),
                NomeBairro = cursor.ObtenhaString("BairroCobranca"),
                NumeroCEP = cursor.ObtenhaString("CepCobranca"),
                Telefone = cursor.ObtenhaString("TelefoneCobranca"),
                TipoDadosPessoaEnum = ETipoDadosPessoa.Cobranca
            };

            pessoa.AdicioneDadosPessoa(cobranca.TipoDadosPessoaEnum, cobranca);

            cliente.Pessoa = pessoa;
            return cliente;
        }

        /// <summary>
        /// Returns the products the vendedor may sell, with stock quantity, brand and photo. The
        /// joins are added in a fixed order because later joins refer to aliases from earlier ones.
        /// </summary>
        public List<Produto> ObtenhaProdutosPorVendedor(long codigoVendedor)
        {
            var produtos = new List<Produto>();            

            bool filtraPorEnderecoEstoque = false;
            // The flag is read once here and reused for the quantity column and the TES join; the
            // later checks call UtilizaEnderecoEstoque again, and each call is another query.
            filtraPorEnderecoEstoque = this.UtilizaEnderecoEstoque();

            var query = new StringBuilder("SELECT ")
                 .Append("p.codigo as Codigo,")
                 .Append("p.codigo_grupo as Grupo,")
                 .Append("p.descricao as Nome,")
                 .Append("p.codigo_unidade as Unidade,")
                 .Append("p.observacao as Descricao,")
                 .Append("p.figura as Foto,")
                 .Append("(CASE (p.inativo = 1 OR p.bloqueia_movimentacao = '1') WHEN TRUE THEN 1 ELSE 0 END) as Inativo, ")
                 .Append("m.descricao as Marca,")
                 .Append("case when p.libera_estoque = 1 then TRUE else FALSE end as libera_estoque,");

            // With stock addresses on, the quantity is the sum of balances in the addresses the
            // vendedor may use, from a correlated subquery; otherwise it is the single estoque
            // row's quantity.
            if (filtraPorEnderecoEstoque)
            {
                query.Append("(SELECT sum(ES.quantidade) FROM tb_endereco_estoque_saldo ES WHERE ES.fk_produto = p.codigo ");
                query.Append(" AND " + this.PreencheCondicaoEnderecoEstoquePorVendedor(codigoVendedor, "ES.fk_endereco_estoque") + ") as Quantidade ");
            }
            else
            {
                query.Append("e.quantidade as Quantidade ");
            }

            query.Append(" FROM produto p ");
            query.Append(" INNER JOIN cadastro_unidades u ON p.codigo_unidade = u.codigo ");
            query.Append(" INNER JOIN tb_marca m ON p.fk_marca = m.pk_marca ");
            query.Append(" INNER JOIN estoque e ON p.codigo = e.codigo_do_produto ");
            // The condition is appended directly after the estoque join, so it becomes part of
            // that join's ON clause and drops products whose stock is not above zero.
            if (this.EnviaApenasProdutoComEstoque())
                query.Append(" AND e.quantidade > 0 ");

            // Introduces alias TES, which the TLL join below refers to.
            if (filtraPorEnderecoEstoque)
                query.Append(" INNER JOIN tb_endereco_estoque_saldo TES ON p.codigo = TES.fk_produto ");

            // Joins price-list links by the stock address, so it needs TES from the join above;
            // both depend on the same utiliza_endereco_estoque setting.
            if (this.UtilizaListaPreco() && this.UtilizaEnderecoEstoque())
                query.Append(" INNER JOIN tb_ligacao_listaprecos TLL ON TLL.fk_endereco_estoque = TES.fk_endereco_estoque ");

			// With price lists on, only products with a price in some list remain; with addresses
			// also on, the price must be in a list linked to one of the product's addresses.
			if (this.UtilizaListaPreco() ) {
                query.Append(" INNER JOIN tb_preco_produto_lista TPPL ON TPPL.fk_produto = p.codigo ");
                if ( this.UtilizaEnderecoEstoque())
                   query.Append(" AND TPPL.fk_lista_precos = TLL.fk_listaprecos ");
            }

			// The product filter returns a bare condition with no WHERE keyword, so the keyword is
			// written here.
			query.Append(" WHERE " + this.PreencheCondicaoProdutosPorVendedor(codigoVendedor, "p.codigo"));
            // The address and price-list joins can yield several rows per product; grouping by
            // every selected plain column brings it back to one row per product.
            query.Append(" GROUP BY p.codigo,p.codigo_grupo,p.descricao,p.codigo_unidade,p.observacao,p.figura, ");
            query.Append(" p.inativo,p.bloqueia_movimentacao,m.descricao,p.libera_estoque,e.quantidade ");
            query.Append(" ORDER BY p.codigo ");
            

            ICursor cursor = this.ObtenhaComando(query.ToString()).ObtenhaCursor();

            using (cursor)
            {
                while (cursor.Proximo())
                {
                    produtos.Add(this.PreencheDominioProblemaProduto(cursor));
                }

                return produtos;
            }

        }

        /// <summary>
        /// Builds a condition for campoProduto with no leading WHERE or AND. With
        /// ObtenhaTodosProdutos set, it accepts any product that is active (inativo 0) and has a
        /// unit code above 0. Otherwise it accepts only products linked to the vendedor in
        /// tb_produto_vendedor_mbl that pass the same active and unit checks.
        /// </summary>
        private string PreencheCondicaoProdutosPorVendedor(long codigoVendedor, string campoProduto)
        {
            string condicao = "";
            DefinicaoVendedor paramVendedor = new MapeadorDefinicaoVendedor().ObtenhaParametrosDoVendedor(codigoVendedor);

            // The vendedor's settings are loaded again on every call, so one method that calls
            // this twice makes two loads.
            if (paramVendedor.ObtenhaTodosProdutos)
            {
                condicao = " " + campoProduto + " IN (SELECT PDCS.codigo FROM produto PDCS WHERE PDCS.inativo = 0 AND PDCS.codigo_unidade > 0 ORDER BY subcodigo) "; 
            }
            else
            {
                condicao = " " + campoProduto + " IN (SELECT TBVL.fk_produto FROM tb_produto_vendedor_mbl TBVL INNER JOIN produto PDCS ON PDCS.codigo = TBVL.fk_produto AND PDCS.inativo = 0 AND PDCS.codigo_unidade > 0 WHERE TBVL.fk_vendedor =" + paramVendedor.Vendedor.Codigo + ") ";
            }

            return condicao;
        }

        /// <summary>
        /// Reads a single product's current stock for the code in the DTO; the result is a list
        /// that is empty when the product is not found.
        /// </summary>
        public List<Produto> ObtenhaProdutoComEstoqueAtualizado(DTOProdutoEstoque dtoProduto)
        {
            try {
                var query = new StringBuilder(this.ObtenhaSelectProduto(dtoProduto.Codigo).ToString());
                ICursor cursor = this.ObtenhaComando(query.ToString()).ObtenhaCursor();
                var produto = new List<Produto>();


                using (cursor)
                {
                    while (cursor.Proximo())
                    {
                        Produto produtoBD = new Produto();
                        produtoBD.Codigo = cursor.ObtenhaString("Codigo");
                        // With stock addresses on, the quantity comes from the balance of the
                        // address in the DTO, not from the estoque column the query also returns.
                        if (this.UtilizaEnderecoEstoque())
                        {
                            produtoBD.Estoque = new Estoque { Quantidade = this.ObtenhaSaldoEnderecoEstoque(dtoProduto.Codigo, dtoProduto.CodigoEnderecoEstoque) };


                        }
                        else
                        {
                            produtoBD.Estoque = new Estoque { Quantidade = cursor.ObtenhaDouble("Quantidade") };

                        }

                        produto.Add(produtoBD);
                    }
                }
                return produto;
            }
            catch (Exception erro)
            {
                // The error is logged and then thrown again, so callers still receive the
                // exception.
                UtilitarioLogSimples.CriarLog(new Log(erro.Message, "MapeadorFonteDados", "AjustarConexaoERP", Convert.ToString(erro.InnerException)));
                throw erro;
            }
        }

        /// <summary>
        /// Returns the most recent invoice line, ordered by MCNFS.data, for the given client and
        /// product. When there is none, the DTO comes back with its default values.
        /// </summary>
        public DTODadosUltimaCompra ObtenhaDadosUltimaCompra(DTOConsultaDadosUltimaCompra dtoConsultaDadosUltimaCompra)
        {
            try
            {
                var dtoDadosUltimaCompra = new DTODadosUltimaCompra();


                // Quantity and unit price are converted by fator_conversao: a line of 24 with
                // factor 12 and unit price 1.50 becomes quantity 2 at 18.00.
                var query = new StringBuilder(" SELECT MCNFS.numero_nf,MCNFS.data_de_emissao,CL.nome_fantasia,MNFS.unidade,(MNFS.quantidade /MNFS.fator_conversao)as quantidade,(MNFS.valor_unitario * MNFS.fator_conversao) as valor_unitario ");
                query.Append(" FROM movimento_cabecalho_nota_fiscal_saida MCNFS ")
                    .Append(" INNER JOIN movimento_nota_fiscal_saida MNFS ON MNFS.empresa = MCNFS.empresa AND MNFS.sequencia = MCNFS.sequencia ")
                    .Append(" INNER JOIN cliente CL ON CL.codigo = MCNFS.codigo_do_cliente " )
                    .Append(" WHERE MCNFS.codigo_do_cliente = " + dtoConsultaDadosUltimaCompra.CodigoCliente + " AND MNFS.codigo_do_produto =E'" + TrateAspas(dtoConsultaDadosUltimaCompra.CodigoProduto) + "' " )
                    .Append(" ORDER BY MCNFS.data DESC LIMIT 1");


                ICursor cursor = this.ObtenhaComando(query.ToString()).ObtenhaCursor();

                using (cursor)
                {
                    // LIMIT 1 means at most one row is read, so the loop fills the DTO once or not
                    // at all.
                    while (cursor.Proximo())
                    {
                        dtoDadosUltimaCompra.NumeroPedido = cursor.ObtenhaLongo("numero_nf");
                        DateTime data = cursor.ObtenhaData("data_de_emissao");
                        // In a .NET format string the slash is the culture's date separator, so
                        // the text follows the thread culture.
                        dtoDadosUltimaCompra.Data = data.ToString("dd/MM/yyyy");
                        dtoDadosUltimaCompra.NomeCliente = cursor.ObtenhaString("nome_fantasia");
                        dtoDadosUltimaCompra.Unidade = cursor.ObtenhaString("unidade");
                        dtoDadosUltimaCompra.Quantidade = cursor.ObtenhaDouble("quantidade");
                        dtoDadosUltimaCompra.PrecoUnitario = cursor.ObtenhaDouble("valor_unitario");
                    }

                    
                }
                return dtoDadosUltimaCompra;
            }
            catch (Exception erro)
            {
                UtilitarioLogSimples.CriarLog(new Log(erro.Message, "MapeadorFonteDados", "AjustarConexaoERP", Convert.ToString(erro.InnerException)));
                throw erro;
            }
        }

        /// <summary>
        /// Returns lots of products the vendedor may see whose current quantity is above zero, only
        /// for products with controle_lote equal to 1.
        /// </summary>
        public List<Lote> ObtenhaLotes(long codigoVendedor)
        {
            List<Lote> lotes = new List<Lote>();

            // Rows are grouped by company, lot, due date, quantity and product, with the latest
            // emission date taken per group; the same lot in two companies gives two entries,
            // since the company is grouped on but not returned.
            StringBuilder query = new StringBuilder("SELECT DISTINCT numero_lote,")
                .Append(" MAX(data_emissao) as data_emissao,")
                .Append(" data_vencimento,")
                .Append(" qtde_atual,")
                .Append(" codigo_produto ")
                .Append(" FROM movimento_lote as ml ")
                .Append(" INNER JOIN empresas as emp ON emp.codigo = ml.empresa")
                .Append(" INNER JOIN produto as p ON ml.codigo_produto = p.codigo ")
                .Append(this.ConceitosParaFiltraProdutosApenascomEstoque("p.codigo"))
                .Append(" WHERE " + this.PreencheCondicaoProdutosPorVendedor(codigoVendedor, "p.codigo"))
                .Append(" And qtde_atual > 0 ")
                .Append(" and p.controle_lote = 1") 
                .Append(" GROUP BY emp.codigo,numero_lote,data_vencimento,qtde_atual,codigo_produto ");
            string querForm = string.Format(query.ToString(), 1);

			ICursor cursorClientes = this.ObtenhaComando(querForm).ObtenhaCursor();

            using (cursorClientes)
            {
                while (cursorClientes.Proximo())
                {
                    lotes.Add(this.PreencheDominioProblemaLote(cursorClientes));
                }

                return lotes;
            }
        }

        /// <summary>
        /// The dates are written to the _dataEmissao and _dataVencimento fields directly, as read
        /// from the cursor.
        /// </summary>
        private Lote PreencheDominioProblemaLote(ICursor cursor)
        {
            return new Lote
            {
                NumeroLote = cursor.ObtenhaString("numero_lote"),
                _dataEmissao = cursor.ObtenhaData("data_emissao"),
                _dataVencimento = cursor.ObtenhaData("data_vencimento"),
                Quantidade = cursor.ObtenhaDecimal("qtde_atual"),
                Produto = new Produto { Codigo = cursor.ObtenhaString("codigo_produto") }
            };
        }

        /// <summary>
        /// Shared product SELECT. With no code given, it lists all products with stock rows. With a
        /// code, it adds a WHERE for that code only.
        /// </summary>
        private StringBuilder ObtenhaSelectProduto(string codigoProduto = null)
        {
            StringBuilder query = new StringBuilder("SELECT ")
                 .Append("p.codigo as Codigo,")
                 .Append("p.codigo_grupo as Grupo,")
                 .Append("p.descricao as Nome,")
                 .Append("p.codigo_unidade as Unidade,")
                 .Append("p.observacao as Descricao,")
                 .Append("p.figura as Foto,")
                 .Append("(CASE (p.inativo = 1 OR p.bloqueia_movimentacao = '1') WHEN TRUE THEN 1 ELSE 0 END) as Inativo, ")
                 .Append("m.descricao as Marca,")
                 .Append("e.quantidade as Quantidade ")
                 .Append(" FROM produto p ")
                 .Append(" INNER JOIN cadastro_unidades u ON p.codigo_unidade = u.codigo ")
                 .Append(" INNER JOIN tb_marca m ON p.fk_marca = m.pk_marca")
                 .Append(" INNER JOIN estoque e ON p.codigo = e.codigo_do_produto ");

            // The stock condition is appended right after the estoque join, so it joins the ON
            // clause; when a code is given, that condition is not added.
            if (string.IsNullOrEmpty(codigoProduto))
            {
                if (this.EnviaApenasProdutoComEstoque())
                    query.Append(" AND e.quantidade > 0 ");
            }
            else
            {
                query.Append(" WHERE p.codigo = E'")
                    .Append(TrateAspas(codigoProduto))
                    .Append("' ");
            }

            query.Append(" ORDER BY p.codigo ");

            return query;
        }

        /// <summary>
        /// Maps one product row; the price and vendedor filters have already been applied by the
        /// query.
        /// </summary>
        private Produto PreencheDominioProblemaProduto(ICursor cursor)
        {

            var produto = new Produto
            {
                Codigo = cursor.ObtenhaString("Codigo"),
                Descricao = SubstituaCaracteres(cursor.ObtenhaString("Descricao")),
                GrupoProduto = new GrupoProduto { Codigo = cursor.ObtenhaString("Grupo") },
                Inativo = cursor.ObtenhaInteiro("Inativo") == 1,
                Nome = SubstituaCaracteres(cursor.ObtenhaString("Nome")),
                Unidade = new SabreMiddlewareMbl.PrototipoCriador.DominioProblema.Unidade { Codigo = cursor.ObtenhaLongo("Unidade") },
                Marca = new Marca { Descricao = cursor.ObtenhaString("Marca") },
                Estoque = new Estoque { Quantidade = cursor.ObtenhaDouble("Quantidade") },
                LiberaEstoqueVenda = cursor.ObtenhaBoleano("libera_estoque"),

            };

            // Foto holds a path in the database; UtilitarioGeral.ConverteImagemParaBase64 turns it
            // into the Base64 text stored on the product.
            string caminhoImagem = cursor.ObtenhaString("Foto");
            produto.Foto = UtilitarioGeral.ConverteImagemParaBase64(caminhoImagem);

            return produto;
        }

        /// <summary>
        /// Wraps, for the company, one item for each client that has a mobile record and a vendedor
        /// code above 0.
        /// </summary>
        public IFonteDados<Vendedor> ObtenhaClientesVendedor(Empresa empresa)
        {
            StringBuilder query = new StringBuilder("SELECT ")
                .Append("cm.fk_cliente_erp as CDCL,")
                .Append("codigo_vendedor as CDEQP, ")
                .Append(" 1 as SITREG ")
                .Append(" FROM cliente cl ")
                .Append(" INNER JOIN tb_cliente_mobilidade cm ON cm.fk_cliente_erp = cl.codigo ")
                .Append(" WHERE fk_empresa = " + empresa.Codigo)
                .Append(" AND codigo_vendedor > 0");

            ICursor cursor = this.ObtenhaComando(query.ToString()).ObtenhaCursor();

            using (cursor)
            {
                IFonteDados<Vendedor> fonteDados = new FonteDados<Vendedor>();

                while (cursor.Proximo())
                {
                    fonteDados.Dados.Add(this.MonteItemFonteDadosClienteVendedor(cursor));
                }

                return fonteDados;
            }
        }

        /// <summary>
        /// Each item gets a new Vendedor and its Situacao from SITREG, which the query always sets
        /// to 1.
        /// </summary>
        private IItemFonteDados<Vendedor> MonteItemFonteDadosClienteVendedor(ICursor cursor)
        {
            IItemFonteDados<Vendedor> retorno = new ItemFonteDados<Vendedor>();
            retorno.Item = new Vendedor();
            retorno.Situacao = (ESituacao)cursor.ObtenhaInteiro("SITREG");
            return retorno;
        }

        /// <summary>
        /// Returns the payment terms the vendedor may use, with PrecoCusto true only when the
        /// linked forma_faturamento has forma_preco '1'; the left join keeps terms with no linked
        /// forma_faturamento.
        /// </summary>
        public List<CondicaoPagamento> ObtenhaCondicaoPagamentoPorVendedor(long codigoVendedor)
        {
            var listaCondicaoPagamento = new List<CondicaoPagamento>();
            

            var query = new StringBuilder("SELECT ")
                 .Append("CP.codigo as Codigo,")
                 .Append("CP.descricao as Nome,")
                 .Append("CP.atacado_varejo as TipoMovimentacao,")
                 .Append("CP.forma_prazo as TipoPrazoPagamento,")
                 .Append("CP.empresa as Empresa,")
                 .Append("(CASE WHEN FF.forma_preco = '1' THEN true ELSE false END) as PrecoCusto,")
                 .Append("CP.pagamento_minimo as PagamentoMinimo,")
                 .Append("CP.pagamento_maximo as PagamentoMaximo,")
                 .Append("CP.quantidade_minima as QuantidadeMinima,")
				 .Append("CP.quantidade_maxima as QuantidadeMaxima ")
				 .Append(" FROM condicao_pagamento CP ")
                 .Append(" LEFT JOIN forma_faturamento FF ")
                 .Append(" ON FF.codigo = CP.vista_prazo ")
                 .Append(this.PreencheCondicaoPagamentoPorVendedor(codigoVendedor))
                 .Append(" ORDER BY CP.codigo ASC ");


            ICursor cursor = this.ObtenhaComando(query.ToString()).ObtenhaCursor();
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    listaCondicaoPagamento.Add(this.PreencheDominioProblemaCondicaoPagamento(cursor));
                }

                return listaCondicaoPagamento;
            }
        }

        /// <summary>
        /// Maps one payment term row, turning the letter in atacado_varejo into a numeric
        /// TipoMovimentacao.
        /// </summary>
        private CondicaoPagamento PreencheDominioProblemaCondicaoPagamento(ICursor cursor)
        {

            short tipoMovimentacao = 0;

            var TipoMovimentacaoB = cursor.ObtenhaString("TipoMovimentacao");

            // "V" gives 1, "A" gives 2, and every other value, including null, gives 3.
            switch (TipoMovimentacaoB)
            {
                case "V":
                    tipoMovimentacao = 1;
                    break;
                case "A":
                    tipoMovimentacao = 2;
                    break;
                default:
                    tipoMovimentacao = 3;
                    break;
            }

            return new CondicaoPagamento
            {
                Codigo = cursor.ObtenhaLongo("Codigo"),
                Nome = SubstituaCaracteres(cursor.ObtenhaString("Nome")),
                TipoMovimentacao = tipoMovimentacao,
                TipoPrazoPagamento =  (short)cursor.ObtenhaInteiro("TipoPrazoPagamento"),
                Empresa = new Empresa { Codigo = cursor.ObtenhaLongo("Empresa") },
                PrecoCusto = cursor.ObtenhaBoleano("PrecoCusto"),
                PagamentoMinimo = cursor.ObtenhaDecimal("PagamentoMinimo"),
                PagamentoMaximo = cursor.ObtenhaDecimal("PagamentoMaximo"),
                QuantidadeMinima = cursor.ObtenhaDecimal("QuantidadeMinima"),
                QuantidadeMaxima = cursor.ObtenhaDecimal("QuantidadeMaxima")
            };
        }

        /// <summary>
        /// Returns a full WHERE clause, or an empty string when the vendedor may see all terms, so
        /// the caller appends it directly between the join and ORDER BY.
        /// </summary>
        private string PreencheCondicaoPagamentoPorVendedor(long codigoVendedor)
        {
            string condicao = "";
            DefinicaoVendedor paramVendedor = new MapeadorDefinicaoVendedor().ObtenhaParametrosDoVendedor(codigoVendedor);

            if (!paramVendedor.ObtenhaTodasCondicoes)
            {
                condicao = " WHERE CP.codigo IN (SELECT fk_condicao_pagamento FROM tb_condicao_pagamento_vendedor_mbl WHERE fk_vendedor =" + paramVendedor.Vendedor.Codigo + ") ";
            }

            return condicao;
        }

        /// <summary>
        /// Returns all product groups ordered by code, skipping those whose code is empty after
        /// cleaning.
        /// </summary>
        public List<GrupoProduto> ObtenhaGruposProdutos()
        {
            var gruposProdutos = new List<GrupoProduto>();

            var query = new StringBuilder("SELECT ")
                 .Append(" gp.codigo as Codigo,")
                 .Append(" gp.nome as Nome, ")
                 .Append(" gp.empresa ")
                 .Append(" FROM grupo gp ")
                 .Append(" ORDER BY gp.codigo ASC");

            ICursor cursor = this.ObtenhaComando(query.ToString()).ObtenhaCursor();

            using (cursor)
            {
                while (cursor.Proximo())
                {
                    var item = this.PreencheDominioProblemaGrupoProduto(cursor);
                    // A null from the mapper marks a group without a code, which is left out of
                    // the list.
                    if (item == null)
                        continue;

                    gruposProdutos.Add(item);
                }

                return gruposProdutos;
            }
        }

        /// <summary>
        /// The code is cleaned before the empty check, so a code made only of quote characters also
        /// counts as empty.
        /// </summary>
        private GrupoProduto PreencheDominioProblemaGrupoProduto(ICursor cursor)
        {
            var grupoProduto = new GrupoProduto
            {
                Codigo = SubstituaCaracteres(cursor.ObtenhaString("Codigo")),
                Nome = SubstituaCaracteres(cursor.ObtenhaString("Nome"))
            };

            if (string.IsNullOrEmpty(grupoProduto.Codigo))
                return null;

            return grupoProduto;
        }

        /// <summary>
        /// Returns the regular prices of one list, each tagged TipoPreco 1 and carrying the list's
        /// code; the product cost is selected so missing prices can be filled in by the mapper.
        /// </summary>
        private List<PrecoLista> ObtenhaPrecosLista(ListaPreco listaPreco)
        {
            StringBuilder query = new StringBuilder("SELECT ")
                      .Append(" lp.fk_produto as Produto, ")
                      .Append(" lp.val_preco_varejo as ValorVarejo, ")
                      .Append(" lp.val_preco_atacado as ValorAtacado,")
                      .Append(" p.custo as ValorCusto, ")
				.Append(" lp.desconto_max_varejo as DescontoVarejo,")
                      .Append(" lp.desconto_max_atacado as DescontoAtacado,")
                      .Append(" 1 as TipoPreco")
                      .Append(" FROM tb_preco_produto_lista lp ")
                      .Append(" INNER JOIN produto p ON lp.fk_produto = p.codigo ")
                      .Append(" INNER JOIN cadastro_unidades u ON p.codigo_unidade = u.codigo ")
                      .Append(" INNER JOIN tb_marca m ON p.fk_marca = m.pk_marca ")

                      .Append(this.ConceitosParaFiltraProdutosApenascomEstoque("p.codigo"))
                      .Append(" WHERE fk_lista_precos = ")
                      .Append(listaPreco.Codigo);

            ICursor cursor = this.ObtenhaComando(query.ToString()).ObtenhaCursor();
            using (cursor)
            {
                var precos = new List<PrecoLista>();

                long contador = 1;
				while (cursor.Proximo() )
					precos.Add(this.PreencheDominioProblemaPrecoLista(cursor, listaPreco, contador++));

                return precos;
            }
        }

        /// <summary>
        /// Returns a condition on the given column that starts with WHERE: any code above 0 when
        /// the vendedor sees all lists, otherwise only lists linked in tb_lista_preco_vendedor_mbl.
        /// </summary>
        private string PreencheCondicaoListaPrecoPorVendedor(long codigoVendedor, string campoProduto)
        {
            string condicao = "";
            DefinicaoVendedor paramVendedor = new MapeadorDefinicaoVendedor().ObtenhaParametrosDoVendedor(codigoVendedor);

            if (paramVendedor.ObtenhaTodasListasPrecos)
            {
                condicao = " WHERE " + campoProduto + " > 0 ";
            }
            else
            {
                condicao = " WHERE " + campoProduto + " IN (SELECT fk_lista_preco FROM tb_lista_preco_vendedor_mbl WHERE fk_vendedor =" + paramVendedor.Vendedor.Codigo + ") ";
            }
            return condicao;
        }

        /// <summary>
        /// Returns the promotional prices of one list whose start and end dates include the current
        /// local date, each tagged TipoPreco 2.
        /// </summary>
        private List<PrecoLista> ObtenhaPrecosListaPromocao(ListaPreco listaPreco)
        {
            var query = new StringBuilder("SELECT ")
                       .Append(" fk_produto as Produto, ")
                       .Append(" val_promocao_varejo as ValorVarejo, ")
                       .Append(" val_promocao_atacado as ValorAtacado,")
                       .Append(" desconto_max_varejo as DescontoVarejo,")
                       .Append(" desconto_max_atacado as DescontoAtacado,")
                       .Append(" p.custo as ValorCusto, ")
						 .Append(" 2 as TipoPreco")
                       .Append(" FROM tb_promocao_lista_preco lp ")
                       .Append(" INNER JOIN produto p ON lp.fk_produto = p.codigo ")
                       .Append(" INNER JOIN cadastro_unidades u ON p.codigo_unidade = u.codigo ")
                       .Append(" INNER JOIN tb_marca m ON p.fk_marca = m.pk_marca ")

                       .Append(this.ConceitosParaFiltraProdutosApenascomEstoque("lp.fk_produto"))
                       .Append(" WHERE fk_lista_precos = ")
                       .Append(listaPreco.Codigo)

                       .Append(" AND '")

                       .Append(UtilitarioDateTime.ToBdData(DateTime.Now))
                       .Append("' BETWEEN dat_inicio_promocao AND dat_termino_promocao ");

            ICursor cursor = this.ObtenhaComando(query.ToString()).ObtenhaCursor();

            using (cursor)
            {
                var precos = new List<PrecoLista>();

                long contador = 1;
                while (cursor.Proximo())
                    precos.Add(this.PreencheDominioProblemaPrecoLista(cursor, listaPreco, contador++));

                return precos;
            }
        }

        /// <summary>
        /// Maps one price row; contador becomes the entry's Codigo and lp supplies the list code,
        /// since the row holds neither.
        /// </summary>
        private PrecoLista PreencheDominioProblemaPrecoLista(ICursor cursor, ListaPreco lp, long contador)
        {
            var preco = new PrecoLista
            {
                Codigo = contador,
                CodigoListaPreco = lp.Codigo,
                Produto = new Produto { Codigo = cursor.ObtenhaString("Produto")},
                TipoPreco = cursor.ObtenhaShort("TipoPreco"),
                ValorAtacado = cursor.ObtenhaDecimal("ValorAtacado"),
                ValorVarejo = cursor.ObtenhaDecimal("ValorVarejo"),
                DescontoVarejo = cursor.ObtenhaDecimal("DescontoVarejo"),
                DescontoAtacado = cursor.ObtenhaDecimal("DescontoAtacado"),
                ValorCusto = cursor.ObtenhaDecimal("ValorCusto")
            };

            // A wholesale or retail price of zero or less is replaced by the cost: ValorAtacado 0
            // with ValorCusto 12.50 becomes 12.50, while a positive price is kept.
            Action onceParaPontoComVirgula = () =>
            {
                if (preco.ValorAtacado <= 0)
                    preco.ValorAtacado = preco.ValorCusto;
                if (preco.ValorVarejo <= 0)
                    preco.ValorVarejo = preco.ValorCusto;

            };

            onceParaPontoComVirgula();

            return preco;
        }



        /// <summary>
        /// Returns budget orders first and then invoiced orders; the day period is read once and
        /// passed to both queries.
        /// </summary>
        public List<MovimentacaoMbl> ObtenhaHistoricoMovimentacoes(long codigoVendedor, string dataSincronismo)
        {
            var listaMovimentacoes = new List<MovimentacaoMbl>();

            int periodoEmDiasMovimentacoes = this.PeridoEmDiasParaEnviarMovimentacoes();

            listaMovimentacoes.AddRange(this.ObtenhaHistoricoPedidos(codigoVendedor, dataSincronismo, periodoEmDiasMovimentacoes));

            listaMovimentacoes.AddRange(this.ObtenhaHistoricoPedidosFaturados(codigoVendedor, dataSincronismo, periodoEmDiasMovimentacoes));

            return listaMovimentacoes;
        }

        /// <summary>
        /// Returns budget orders containing at least one product the vendedor may see, each with
        /// its items loaded through a further query.
        /// </summary>
        private List<MovimentacaoMbl> ObtenhaHistoricoPedidos(long codigoVendedor, string dataSincronismo, int periodoEmDiasMovimentacoes)
        {
            List<MovimentacaoMbl> movimentacoes = new List<MovimentacaoMbl>();

            string condicaoData = "";

            // This exact text marks a first sync, for which the last N configured days are sent;
            // any other value has its first ten characters, the date part, used as the lower
            // bound. A value shorter than ten characters makes Substring throw.
            if (dataSincronismo == "0001-01-01 01:01:01")
            {
                condicaoData = " AND MCO.data >= (current_date - " + periodoEmDiasMovimentacoes.ToString() + ")";
            }
            else
            {
                condicaoData = " AND MCO.data >= E'" + TrateAspas(dataSincronismo.Substring(0, 10)) + "' ";
            }

            var query = new StringBuilder("SELECT DISTINCT ")
                .Append("MCO.sequencia as IdRetaguarda,")
                .Append("MBL.id_mobilidade as IdMobilidade,")
                .Append("MCO.codigo_do_cliente as Cliente,")
                .Append("MCO.numero_pedido as NumeroPedido,")
                .Append("0 as ClienteMbl,")
                .Append("MCO.tipo_do_documento as CondicaoPagamento,")
                .Append("MCO.codigo_do_vendedor as Vendedor,")
                .Append("MCO.data as DataEmissao,")
                .Append("MCO.entrega as Entrega,")
                .Append("MCO.codigo_transportadora as Transportadora,")
                .Append("MCO.total_da_nota as ValorTotal, ")
                .Append("MCO.empresa as Empresa,")
                .Append("MCO.observacoes as Observacao, ")
                .Append("'' as NotaFiscal, ")
                .Append(" 0 as NumeroNotaFiscal, ")
                .Append("'' as SerieNotaFiscal, ")
                .Append(" MCO.tipo_frete as TipoFrete, ")
                .Append("1 as SITREG ")
                .Append(" FROM movimento_cabecalho_orcamento MCO ")
                .Append(" INNER JOIN movimento_orcamento MO ON MO.empresa = MCO.empresa AND MO.sequencia = MCO.sequencia ")
                .Append(" LEFT JOIN tb_movimentacao_mbl MBL ON MBL.pk_movimentacao_mbl = MCO.cod_cad_pocket ");

            // ConceitosParaFiltraProdutosApenascomEstoque checks the same setting again and
            // returns only a space when it is off, so this outer check costs one extra query.
            if (this.EnviaApenasProdutoComEstoque())
                query.Append(this.ConceitosParaFiltraProdutosApenascomEstoque("MO.codigo_do_produto"));

            // Only orders whose status is one of the three listed codes are included.
            query.Append(" WHERE MCO.status IN ('O','V','RE') ");
            query.Append(" AND " + this.PreencheCondicaoProdutosPorVendedor(codigoVendedor, "MO.codigo_do_produto"));
            query.Append(condicaoData);

            // On a device shared by several vendedores, all their orders are sent; otherwise only
            // the requesting vendedor's.
            if (!this.UtilizaVariosUsuariosNoMesmoAparelho())
                query.Append(" AND MCO.codigo_do_vendedor =" + codigoVendedor + " ");

            query.Append(" ORDER BY MCO.data ");

            ICursor cursor = this.ObtenhaComando(query.ToString()).ObtenhaCursor();

            using (cursor)
            {
                while (cursor.Proximo())
                {
                    movimentacoes.Add(this.PreencheDominioProblemaMovimentacao(cursor));
                }
            }

            return movimentacoes;
        }

        /// <summary>
        /// Returns invoiced orders with exit type 'S' containing at least one product the vendedor
        /// may see, each linked to its budget header by sequencia and loaded with its invoice
        /// items.
        /// </summary>
        private List<MovimentacaoMbl> ObtenhaHistoricoPedidosFaturados(long codigoVendedor, string dataSincronismo, int periodoEmDiasMovimentacoes)
        {
            List<MovimentacaoMbl> movimentacoes = new List<MovimentacaoMbl>();

            string condicaoData = "";

            // Same first-sync rule as ObtenhaHistoricoPedidos, applied to the invoice date.
            if (dataSincronismo == "0001-01-01 01:01:01")
            {
                condicaoData = " AND MCNFS.data >= (current_date - " + periodoEmDiasMovimentacoes.ToString() + ")";
            }
            else
            {
                condicaoData = " AND MCNFS.data >= E'" + TrateAspas(dataSincronismo.Substring(0, 10)) + "' ";
            }

            // When numero_nf is 0, the coupon number and series stand in for the invoice number
            // and series.
            var query = new StringBuilder("SELECT DISTINCT ")
                .Append("MCNFS.sequencia as IdRetaguarda,")
                .Append("MBL.id_mobilidade as IdMobilidade,")
                .Append("MCO.codigo_do_cliente as Cliente,")
                .Append("MCO.numero_pedido as NumeroPedido,")
                .Append("0 as ClienteMbl,")
                .Append("MCO.codigo_transportadora as Transportadora,")
                .Append("MCNFS.empresa as Empresa, ")
                .Append("MCNFS.forma_pagamento as CondicaoPagamento,")
                .Append("MCNFS.codigo_do_vendedor as Vendedor,")
                .Append("'' as NotaFiscal,")
                .Append("(CASE WHEN MCNFS.numero_nf = 0 THEN MCNFS.numero_do_cupom ELSE MCNFS.numero_nf END) as NumeroNotaFiscal,")
                .Append("(CASE WHEN MCNFS.numero_nf = 0 THEN MCNFS.serie_do_cupom ELSE MCNFS.serie_nf END) as SerieNotaFiscal,")
                .Append("MCO.data as DataEmissao,")
                .Append("MCNFS.data as DataEntrega,")
                .Append("MCNFS.entrega as Entrega,")
                .Append("MCNFS.total_da_nota as ValorTotal,")
                .Append("MCNFS.tipo_frete as TipoFrete, ")
                .Append("MCNFS.observacoes as Observacao, ")
                .Append("1 as SITREG ")
                .Append(" FROM movimento_cabecalho_nota_fiscal_saida MCNFS ")
                .Append(" INNER JOIN movimento_cabecalho_orcamento MCO ON MCNFS.sequencia = MCO.sequencia ")
                .Append(" INNER JOIN movimento_nota_fiscal_saida MNFS ON MNFS.empresa = MCNFS.empresa AND MNFS.sequencia = MCNFS.sequencia ")
                .Append(" LEFT JOIN tb_movimentacao_mbl MBL ON MBL.pk_movimentacao_mbl = MCO.cod_cad_pocket ");

            if (this.EnviaApenasProdutoComEstoque())
                query.Append(this.ConceitosParaFiltraProdutosApenascomEstoque("MNFS.codigo_do_produto"));

            // Only invoices with exit type 'S' are included.
            query.Append(" WHERE MCNFS.saida_dev = 'S' ");
            query.Append(" AND " + this.PreencheCondicaoProdutosPorVendedor(codigoVendedor, "MNFS.codigo_do_produto"));
            query.Append(condicaoData);
            if (!this.UtilizaVariosUsuariosNoMesmoAparelho())
                query.Append(" AND MCNFS.codigo_do_vendedor = " + codigoVendedor + " ");

            query.Append(" ORDER BY MCNFS.data ");

            ICursor cursor = this.ObtenhaComando(query.ToString()).ObtenhaCursor();

            using (cursor)
            {
                while (cursor.Proximo())
                {
                    movimentacoes.Add(this.PreencheDominioProblemaMovimentacao(cursor, TipoPedido.Faturado));
                }
            }

            return movimentacoes;
        }

        /// <summary>
        /// Maps one order header and then loads its items; the default type reads budget items, and
        /// TipoPedido.Faturado reads invoice items.
        /// </summary>
        private MovimentacaoMbl PreencheDominioProblemaMovimentacao(ICursor cursor, TipoPedido tipoPedido = TipoPedido.Orcamento)
        {
          
            var movimentacao = new MovimentacaoMbl();

            // The back-office client code fills both IdRetaguarda and Codigo; IdMobilidade comes
            // from the ClienteMbl column, which both queries set to 0.
            movimentacao.Cliente = new ClienteMbl() { IdRetaguarda = cursor.ObtenhaLongo("Cliente") };
            movimentacao.Cliente.Codigo = cursor.ObtenhaLongo("Cliente");
            movimentacao.Cliente.IdMobilidade = cursor.ObtenhaLongo("ClienteMbl");

            movimentacao.Transportadora = new Transportadora { Codigo = cursor.ObtenhaLongo("Transportadora") };
            movimentacao.CondicaoPagamento = new CondicaoPagamento { Codigo = cursor.ObtenhaLongo("CondicaoPagamento") };

            movimentacao._DataCriacao = cursor.ObtenhaData("DataEmissao");
            movimentacao.Empresa = new Empresa { Codigo = cursor.ObtenhaLongo("Empresa") };
            movimentacao.NotaFiscal = SubstituaCaracteres(cursor.ObtenhaString("NotaFiscal"));
            movimentacao.TipoFrete = cursor.ObtenhaShort("TipoFrete");
            movimentacao.NumeroPedido = cursor.ObtenhaLongo("NumeroPedido");
            movimentacao.Observacoes = SubstituaCaracteres(cursor.ObtenhaString("Observacao"));
            movimentacao.NumeroNotaFiscal = cursor.ObtenhaInteiro("NumeroNotaFiscal");
            movimentacao.SerieNotaFiscal = cursor.ObtenhaString("SerieNotaFiscal");

            movimentacao.IdRetaguarda = cursor.ObtenhaLongo("IdRetaguarda");

            movimentacao.IdMobilidade = cursor.ObtenhaLongo("IdMobilidade");
            movimentacao.SituacaoIntegracao = ESituacaoIntegracao.ImportadoERPMDW;
            movimentacao.Vendedor = new Vendedor { Codigo = cursor.ObtenhaLongo("Vendedor") };
            movimentacao.ValorTotal = cursor.ObtenhaDecimal("ValorTotal");

            string incEntregar = cursor.ObtenhaString("Entrega");

            if (!string.IsNullOrEmpty(incEntregar))
            {
                // Entrega becomes true only when the trimmed value is "S" or "E"; any other value,
                // or null, leaves it as the new object set it.
                if (incEntregar.Trim() == "S" || incEntregar.Trim() == "E")
                {
                    movimentacao.Entrega = true;
                }
            }

            // The item query runs while the caller's header cursor is still open, so each header
            // read opens a second cursor for its items.
            movimentacao.Itens = tipoPedido.Equals(TipoPedido.Orcamento) ? this.ObtenhaHistoricoItensPedidos(movimentacao) : this.ObtenhaHistoricoItensPedidosFaturados(movimentacao);

            return movimentacao;

            
        }

        /// <summary>
        /// Returns the items of one budget order, found by the header's IdRetaguarda (its
        /// sequencia).
        /// </summary>
        private List<ItemMovimentacaoMbl> ObtenhaHistoricoItensPedidos(MovimentacaoMbl movimentacao)
        {
            List<ItemMovimentacaoMbl> itens = new List<ItemMovimentacaoMbl>();

            // Wraps the single sequencia in parentheses, so the final SQL reads IN ((n)).
            var pedidosNoMovimento = "(" + movimentacao.IdRetaguarda.ToString() + ")";

            // The discount percent is (desconto_produto + desconto_pe) / valor_unitario × 100, so
            // discounts of 2 and 1 on a unit price of 30 give 10. NULLIF turns a zero unit price
            // into NULL, and COALESCE then gives 0. ValorBruto adds the product discount back to
            // the unit price.
            var query = new StringBuilder("SELECT DISTINCT ")
                .Append("MO.numero_pedido as Codigo,")
                .Append("MO.codigo_do_produto as Produto,")
                .Append("MO.ordem_item as NumeroOrdem,")
                .Append("MO.quantidade as Quantidade,")
                .Append("MO.valor_unitario as ValorVenda, ")
                .Append("COALESCE(((MO.desconto_produto + MO.desconto_pe) / NULLIF(MO.valor_unitario, 0))*100, 0) as PercentualDesconto, ")
                .Append("0 as QuantidadeAtendida, ")
                .Append("MO.valor_ipi as ValorIPI,")
                .Append("(SELECT un.codigo FROM cadastro_unidades un WHERE un.unidade = MO.unidade LIMIT 1) as CodigoUnidade, ")
                .Append("1 as SITREG,")
                .Append(" MO.utiliza_precocliente as PrecoCliente,(TME.fk_endereco_estoque) as CodigoEnderecoEstoque,")
                .Append(" (MO.fator_conversao) as FatorConversao,")
                .Append(" (MO.valor_unitario + MO.desconto_produto) as ValorBruto,")
                .Append(" (TMLP.fk_lista_precos) as CodigoListaPreco ");

            query.Append(" FROM movimento_orcamento MO ")
                .Append(" INNER JOIN movimento_cabecalho_orcamento MCO ON MCO.sequencia = MO.sequencia AND MCO.empresa = MO.empresa ")
                .Append(" LEFT JOIN tb_movimento_endereco_estoque TME ON TME.fk_item_orcamento = MO.pk_codigo AND TME.fk_produto = MO.codigo_do_produto ")
                .Append(" LEFT JOIN tb_item_movimentacao_lista_precos TMLP ON TMLP.fk_item_orcamento = MO.pk_codigo ")
                .Append(" WHERE (MO.sequencia) IN (" + pedidosNoMovimento + ") ");

            ICursor cursor = this.ObtenhaComando(query.ToString()).ObtenhaCursor();

            using (cursor)
            {
                while (cursor.Proximo())
                {
                    itens.Add(this.MonteItemMovimentacao(cursor, movimentacao, true));
                }

                return itens;
            }
        }

        /// <summary>
        /// Maps one item row for either kind of order; the two branches differ only in
        /// precoPorCliente, read from the row for budgets and set to an empty string for invoices.
        /// </summary>
        private ItemMovimentacaoMbl MonteItemMovimentacao(ICursor cursor, MovimentacaoMbl movimentacao, bool orcamento, int ordem = 0)
        {
            ItemMovimentacaoMbl itemMovimentacao = null;
            if (orcamento)
            {
                itemMovimentacao = new ItemMovimentacaoMbl();

                itemMovimentacao.Codigo = cursor.ObtenhaLongo("Codigo");
                itemMovimentacao.Produto = new Produto { Codigo = cursor.ObtenhaString("Produto") };
                itemMovimentacao.Movimentacao = movimentacao;
                // An ordem of 0 means the row's NumeroOrdem column is used; any other value
                // replaces it. Invoice items have no such column and always pass a value.
                itemMovimentacao.NumeroOrdem = ordem == 0 ? cursor.ObtenhaInteiro("NumeroOrdem") : ordem;
                itemMovimentacao.PercentualDescontoSugerido = cursor.ObtenhaDecimal("PercentualDesconto");
                itemMovimentacao.Quantidade = cursor.ObtenhaDecimal("Quantidade");
                itemMovimentacao.QuantidadeAtendida = cursor.ObtenhaDecimal("QuantidadeAtendida");
                itemMovimentacao.Unidade = new SabreMiddlewareMbl.PrototipoCriador.DominioProblema.Unidade { Codigo = cursor.ObtenhaLongo("CodigoUnidade") };
                itemMovimentacao.ValorIPI = cursor.ObtenhaDecimal("ValorIPI");
                itemMovimentacao.ValorVenda = cursor.ObtenhaDecimal("ValorVenda");

                itemMovimentacao.precoPorCliente = cursor.ObtenhaString("PrecoCliente");
                itemMovimentacao.CodigoEnderecoEstoque = cursor.ObtenhaLongo("CodigoEnderecoEstoque");
                itemMovimentacao.ListaPreco = new ListaPreco { Codigo = cursor.ObtenhaLongo("CodigoListaPreco") };
                itemMovimentacao.FatorConversao = cursor.ObtenhaDecimal("FatorConversao");
                itemMovimentacao.ValorBruto = cursor.ObtenhaDecimal("ValorBruto");
            }
            else
            {
                itemMovimentacao = new ItemMovimentacaoMbl();

                itemMovimentacao.Codigo = cursor.ObtenhaLongo("Codigo");
                itemMovimentacao.Produto = new Produto { Codigo = cursor.ObtenhaString("Produto") };
                itemMovimentacao.Movimentacao = movimentacao;
                itemMovimentacao.NumeroOrdem = ordem == 0 ? cursor.ObtenhaInteiro("NumeroOrdem") : ordem;
                itemMovimentacao.PercentualDescontoSugerido = cursor.ObtenhaDecimal("PercentualDesconto");
                itemMovimentacao.Quantidade = cursor.ObtenhaDecimal("Quantidade");
                itemMovimentacao.QuantidadeAtendida = cursor.ObtenhaDecimal("QuantidadeAtendida");
                itemMovimentacao.Unidade = new SabreMiddlewareMbl.PrototipoCriador.DominioProblema.Unidade { Codigo = cursor.ObtenhaLongo("CodigoUnidade") };
                itemMovimentacao.ValorIPI = cursor.ObtenhaDecimal("ValorIPI");
                itemMovimentacao.ValorVenda = cursor.ObtenhaDecimal("ValorVenda");

                itemMovimentacao.precoPorCliente = "";
                itemMovimentacao.CodigoEnderecoEstoque = cursor.ObtenhaLongo("CodigoEnderecoEstoque");
                itemMovimentacao.ListaPreco = new ListaPreco { Codigo = cursor.ObtenhaLongo("CodigoListaPreco") };
                itemMovimentacao.FatorConversao = cursor.ObtenhaDecimal("FatorConversao");
                itemMovimentacao.ValorBruto = cursor.ObtenhaDecimal("ValorBruto");
            }

            return itemMovimentacao;
        }

        /// <summary>
        /// Returns the items of one invoiced order, found by the invoice sequencia and ordered by
        /// numero_da_nota. QuantidadeAtendida repeats the invoiced quantity.
        /// </summary>
        private List<ItemMovimentacaoMbl> ObtenhaHistoricoItensPedidosFaturados(MovimentacaoMbl movimentacao)
        {
            List<ItemMovimentacaoMbl> itens = new List<ItemMovimentacaoMbl>();

            var pedidosNoMovimento = "(" + movimentacao.IdRetaguarda.ToString() + ")";

            var query = new StringBuilder("SELECT ")
                .Append("MCNFS.sequencia as Codigo,")
                .Append("MNFS.codigo_do_produto as Produto,")
                .Append("MNFS.quantidade as Quantidade,")
                .Append("MNFS.quantidade as QuantidadeAtendida,")
                .Append("MNFS.valor_unitario as ValorVenda,")
                .Append("(MNFS.desconto_produto + MNFS.desconto_pe) as Desconto,")
                .Append("COALESCE(((MNFS.desconto_produto + MNFS.desconto_pe) / NULLIF(MNFS.valor_unitario, 0)) * 100, 0)  as PercentualDesconto, ")
                .Append("(SELECT un.codigo FROM cadastro_unidades un WHERE un.unidade = MNFS.unidade LIMIT 1) as CodigoUnidade, ")
                .Append(" MNFS.preco_ipi as ValorIPI,")
                .Append(" 1 as SITREG,(TME.fk_endereco_estoque) as CodigoEnderecoEstoque,(MNFS.fator_conversao) as FatorConversao,")
                .Append(" (MNFS.valor_unitario + MNFS.desconto_produto) as ValorBruto,(TMLP.fk_lista_precos) as CodigoListaPreco ");

            query.Append(" FROM movimento_nota_fiscal_saida MNFS ")
                .Append(" INNER JOIN movimento_cabecalho_nota_fiscal_saida MCNFS ON MCNFS.sequencia = MNFS.sequencia AND MCNFS.empresa = MNFS.empresa ")
                .Append(" LEFT JOIN tb_movimento_endereco_estoque TME ON TME.fk_item_saida = MNFS.pk_codigo AND TME.fk_produto = MNFS.codigo_do_produto ")
                .Append(" LEFT JOIN tb_item_movimentacao_lista_precos TMLP ON TMLP.fk_item_saida = MNFS.pk_codigo ")
                .Append(" WHERE (MCNFS.sequencia) IN ({0}) " )
                .Append(" ORDER BY MNFS.numero_da_nota");

            // The sequencia goes into the {0} placeholder; the query text must hold no other
            // braces, or string.Format would treat them as placeholders.
            string querForm = string.Format(query.ToString(), pedidosNoMovimento);

            ICursor cursor = this.ObtenhaComando(querForm).ObtenhaCursor();

            using (cursor)
            {
                // Items are numbered 1, 2, 3 in the order the query returns them, and the number
                // becomes NumeroOrdem.
                int ordem = 1;
                while (cursor.Proximo())
                    itens.Add(this.MonteItemMovimentacao(cursor, movimentacao, false, ordem++));


                return itens;
            }
        }

        /// <summary>
        /// Returns a vendedor-type credential for each active row in tb_definicao_vendedor_mbl,
        /// with the stored password decrypted through UtilitarioCriptografia.decryptText and the
        /// given company code attached.
        /// </summary>
        public List<ICredencial> ObtenhaUsuarios(long codigoEmpresa, long codigoVendedor)
        {
            var credenciais = new List<ICredencial>();

            string condicaoVendedor = "";
            // Without shared devices, only the requesting vendedor's credential is returned; with
            // them, all active vendedores' credentials are.
            if (!this.UtilizaVariosUsuariosNoMesmoAparelho())
                condicaoVendedor = " AND fk_vendedor = " + codigoVendedor;

            StringBuilder comando = new StringBuilder();
            comando.Append(" SELECT fk_vendedor,login,senha FROM tb_definicao_vendedor_mbl WHERE inativo = false " + condicaoVendedor);

            ICursor cursorCredenciais = this.ObtenhaComando(comando.ToString()).ObtenhaCursor();

            while (cursorCredenciais.Proximo())
            {
                var credencial = new Credencial();

                credencial.Codigo = cursorCredenciais.ObtenhaLongo("fk_vendedor");
                credencial.CodigoEmpresa = codigoEmpresa;
                credencial.Login = cursorCredenciais.ObtenhaString("login");
                credencial.Senha = UtilitarioCriptografia.decryptText(cursorCredenciais.ObtenhaString("senha"));
                credencial.TipoUsuario = JalteTia.Enumeradores.Seguranca.ETipoUsuario.Vendedor;

                credenciais.Add(credencial);
            }

            cursorCredenciais.Dispose();

            return credenciais;
        }

        /// <summary>
        /// Returns employees that have a mobile vendedor definition: all of them on shared devices,
        /// otherwise only the requesting vendedor.
        /// </summary>
        public List<Vendedor> ObtenhaVendedores(long codigoEmpresa, long codigoVendedor)
        {
            var vendedores = new List<Vendedor>();

            string condicaoVendedor = "";
            // "FU.codigo > 0" matches every employee with a positive code.
            if (this.UtilizaVariosUsuariosNoMesmoAparelho())
            {
                condicaoVendedor = " FU.codigo > 0 ";
            }
            else
            {
                condicaoVendedor = " FU.codigo = " + codigoVendedor.ToString();
            }

            var query = "SELECT FU.* FROM funcionario FU INNER JOIN tb_definicao_vendedor_mbl TD ON TD.fk_vendedor = FU.codigo WHERE " + condicaoVendedor + " ORDER BY FU.codigo ASC";

			ICursor cursorVendedor = this.ObtenhaComando(query).ObtenhaCursor();

            while (cursorVendedor.Proximo())
            {
                var vendedor = new Vendedor();

                vendedor.Codigo = cursorVendedor.ObtenhaLongo("codigo");
                vendedor.Nome = cursorVendedor.ObtenhaString("nome");
                vendedor.CodigoEmpresa = codigoEmpresa;
                // The maximum discount is taken from the employee's retail discount column.
                vendedor.PercentualMaximoDesconto = cursorVendedor.ObtenhaDecimal("desc_varejo");

                
                vendedores.Add(vendedor);
            }

            cursorVendedor.Dispose();

            return vendedores;
        }

        /// <summary>
        /// Returns every city in cadastro_cidades with its municipal code, in the order the
        /// database returns them.
        /// </summary>
        public List<Cidade> ObtenhaCidades()
        {
            var cidades = new List<Cidade>();


            var query = new StringBuilder("SELECT ")
                 .Append("cd.codigo as Codigo,")
                 .Append("cd.cidade as Nome,")
                 .Append("cd.codigo_municipio as CodigoMunicipio ")
                 .Append(" FROM cadastro_cidades cd ");

            ICursor cursor = this.ObtenhaComando(query.ToString()).ObtenhaCursor();
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    cidades.Add(this.PreencheDominioProblemaCidade(cursor));
                }

                return cidades;
            }
        }

        private Cidade PreencheDominioProblemaCidade(ICursor cursor)
        {
            return new Cidade
            {
                Codigo = cursor.ObtenhaLongo("Codigo"),
                Nome = SubstituaCaracteres(cursor.ObtenhaString("Nome")),
                CodigoMunicipio = cursor.ObtenhaLongo("CodigoMunicipio")
            };
        }

        /// <summary>
        /// Returns all carriers; when the table is empty, a single in-memory entry with code 0 is
        /// returned so the list is never empty.
        /// </summary>
        public List<Transportadora> ObtenhaTransportadoras()
        {
            var transportadoras = new List<Transportadora>();


            var query = new StringBuilder("SELECT ")
                 .Append("codigo as Codigo,")
                 .Append("nome as Nome, ")
                 .Append("empresa as Empresa, ")
                 .Append("1 as SITREG ")
                 .Append("FROM transportadora ");

            ICursor cursor = this.ObtenhaComando(query.ToString()).ObtenhaCursor();
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    transportadoras.Add(this.PreencheDominioProblemaTransportadora(cursor));
                }
            }

            if (transportadoras.Count == 0)
            {
                transportadoras.Add(new Transportadora { Codigo = 0, Descricao = "SEM TRANSPORTADORA", Nome = "SEM TRANSPORTADORA" });
            }


            return transportadoras;
        }

        /// <summary>
        /// Returns all units ordered by code; Inativo is true only when the column equals 1.
        /// </summary>
        public List<SabreMiddlewareMbl.PrototipoCriador.DominioProblema.Unidade> ObtenhaUnidades()
        {
            var unidades = new List<SabreMiddlewareMbl.PrototipoCriador.DominioProblema.Unidade>();


            var query = new StringBuilder("SELECT ")
                 .Append("codigo as Codigo,")
                 .Append("descricao as Descricao, ")
                 .Append("unidade as Mnemonico, ")
                 .Append("inativo as Inativo ")
                 .Append(" FROM cadastro_unidades ORDER BY codigo ASC ");

            ICursor cursor = this.ObtenhaComando(query.ToString()).ObtenhaCursor();
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    unidades.Add(this.PreencheDominioProblemaUnidade(cursor));
                }

                return unidades;
            }
        }

        /// <summary>
        /// Returns the unit linked to the product; when the product is not found, the result is a
        /// new Unidade with default values rather than null.
        /// </summary>
        public SabreMiddlewareMbl.PrototipoCriador.DominioProblema.Unidade ObtenhaUnidadePadrao(string codigoProduto)
        {
            SabreMiddlewareMbl.PrototipoCriador.DominioProblema.Unidade unidade = new SabreMiddlewareMbl.PrototipoCriador.DominioProblema.Unidade();

            var query = new StringBuilder("SELECT ")
                 .Append("und.codigo as Codigo,")
                 .Append("und.descricao as Descricao, ")
                 .Append("und.unidade as Mnemonico, ")
                 .Append("und.inativo as Inativo ")
                 .Append(" FROM cadastro_unidades und ")
                 .Append("INNER JOIN produto pd ON pd.codigo_unidade = und.codigo ")
                 .Append("WHERE pd.codigo = E'" + TrateAspas(codigoProduto) + "' ")
                 .Append("ORDER BY und.codigo ASC ");

            ICursor cursor = this.ObtenhaComando(query.ToString()).ObtenhaCursor();
            using (cursor)
            {
                // Should several rows match, the last one read wins.
                while (cursor.Proximo())
                {
                    unidade = this.PreencheDominioProblemaUnidade(cursor);
                }
            }

            return unidade;
        }

        private SabreMiddlewareMbl.PrototipoCriador.DominioProblema.Unidade PreencheDominioProblemaUnidade(ICursor cursor)
        {
            return new SabreMiddlewareMbl.PrototipoCriador.DominioProblema.Unidade
            {
                Codigo = cursor.ObtenhaLongo("Codigo"),
                Descricao = SubstituaCaracteres(cursor.ObtenhaString("Descricao")),
                Mnemonico = cursor.ObtenhaString("Mnemonico"),
                Inativo = cursor.ObtenhaShort("Inativo") == 1,
            };
        }

        /// <summary>
        /// Returns an INNER JOIN clause, not a condition, so callers must place it after their
        /// other joins and before WHERE; when the setting is off, it returns a single space.
        /// </summary>
        private string ConceitosParaFiltraProdutosApenascomEstoque(string campoDB)
        {
            string condicao = " ";

            if (this.EnviaApenasProdutoComEstoque())
            {
                condicao = " INNER JOIN estoque ESPT ON ESPT.codigo_do_produto = " + campoDB + " AND ESPT.quantidade > 0 ";
            }

            return condicao;
        }


        /// <summary>
        /// Returns secondary units of products the vendedor may see, one entry for each row of
        /// tb_unidadesecundaria_codigobarras that matches.
        /// </summary>
        public List<UnidadeSecundaria> ObtenhaUnidadeSecundaria(long codigoVendedor)
        {
            var listaunidadeSecundaria = new List<UnidadeSecundaria>();

            StringBuilder query = new StringBuilder();

            query.Append("SELECT US.pk_codigo,USC.fk_produto,US.fk_unidade_secundaria,US.fk_unidade,US.fator_conversao,US.perc_forma_preco ")
                 .Append(" FROM tb_unidadesecundaria_codigobarras USC ")
                 .Append(" INNER JOIN tb_unidade_secundaria US ON US.pk_codigo = USC.fk_unidade_secundaria ")
                 .Append(this.ConceitosParaFiltraProdutosApenascomEstoque("USC.fk_produto"));
            query.Append(" WHERE " + this.PreencheCondicaoProdutosPorVendedor(codigoVendedor, "USC.fk_produto"));

            ICursor cursor = this.ObtenhaComando(query.ToString()).ObtenhaCursor();
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    listaunidadeSecundaria.Add(this.PreencherDominioProblemaUnidadeSecundaria(cursor));
                }
            }

            return listaunidadeSecundaria;
        }

        /// <summary>
        /// Maps one row with its primary and secondary units, product, conversion factor and
        /// price-formation percent.
        /// </summary>
        private UnidadeSecundaria PreencherDominioProblemaUnidadeSecundaria(ICursor cursor)
        {
            return new UnidadeSecundaria
            {
                Codigo = cursor.ObtenhaLongo("pk_codigo"),
                Primaria = new SabreMiddlewareMbl.PrototipoCriador.DominioProblema.Unidade { Codigo = cursor.ObtenhaLongo("fk_unidade") },
                Secundaria = new SabreMiddlewareMbl.PrototipoCriador.DominioProblema.Unidade { Codigo = cursor.ObtenhaLongo("fk_unidade_secundaria") },
                Produto = new Produto { Codigo = cursor.ObtenhaString("fk_produto") },
                FatorConversao = cursor.ObtenhaDecimal("fator_conversao"),
                PercentualFormacaoPreco = cursor.ObtenhaDecimal("perc_forma_preco"),
            };
        }

        /// <summary>
        /// The SITREG column the query selects is not read here; Descricao is left unset, unlike
        /// the fallback carrier.
        /// </summary>
        private Transportadora PreencheDominioProblemaTransportadora(ICursor cursor)
        {
            return new Transportadora
            {
                Codigo = cursor.ObtenhaLongo("Codigo"),
                Empresa = new Empresa { Codigo = cursor.ObtenhaLongo("Empresa") },
                Nome = SubstituaCaracteres(cursor.ObtenhaString("Nome"))
            };
        }

        /// <summary>
        /// Returns a fragment that starts with IN and follows a client-code column, as in
        /// "DR.codigo_do_cliente IN (...)". It covers all active clients with a positive code, or
        /// only active clients assigned to the vendedor.
        /// </summary>
        private string PreencheCondicaoClientePorVendedor(long codigoVendedor)
        {
            string condicao = "";

            DefinicaoVendedor paramVendedor = new MapeadorDefinicaoVendedor().ObtenhaParametrosDoVendedor(codigoVendedor);
            if (paramVendedor.VisualizaTodosClientes)
            {
                condicao = " IN (SELECT codigo FROM cliente WHERE codigo > 0 AND inativo = 0) ";
            }
            else
            {
                condicao = " IN (SELECT codigo FROM cliente WHERE (codigo_vendedor = " + paramVendedor.Vendedor.Codigo + ") AND inativo = 0) ";
            }

            return condicao;
        }

        /// <summary>
        /// Returns a full condition on alias cl for the client query. Unlike
        /// PreencheCondicaoClientePorVendedor, it can include client code 0 when sales to final
        /// consumers are allowed.
        /// </summary>
        private string PreencheCondicaoClientePorVendedorAvancado(long codigoVendedor)
        {
            string condicao = "";
            string filtrarPorVendedor = "";

            DefinicaoVendedor paramVendedor = new MapeadorDefinicaoVendedor().ObtenhaParametrosDoVendedor(codigoVendedor);


            if (paramVendedor.VisualizaTodosClientes)
            {
                // "cl.codigo IS NOT NULL" admits code 0 and any other code, while "cl.codigo > 0"
                // excludes them.
                condicao = this.permitirVendasConsumidorFinal() ? " (cl.codigo IS NOT NULL) AND CL.inativo = 0 " : " (cl.codigo > 0) AND CL.inativo = 0 ";
            }
            else
            {
                // The OR sits inside the parentheses with the vendedor test, so client 0 is added
                // while the inativo = 0 check still applies to both.
                if (this.permitirVendasConsumidorFinal()) filtrarPorVendedor = " OR codigo = 0 ";
                condicao = " cl.codigo IN (SELECT codigo FROM cliente WHERE (codigo_vendedor = " + codigoVendedor + filtrarPorVendedor + ") AND inativo = 0) ";
            }

            return condicao;
        }

        /// <summary>
        /// Returns receivables for the clients the vendedor may see, or an empty list when the
        /// vendedor may not view pending titles.
        /// </summary>
        public List<TituloReceber> ObtenhaTitulosReceber(long codigoVendedor)
        {
            List<TituloReceber> titulosReceber = new List<TituloReceber>();

            DefinicaoVendedor paramVendedor = new MapeadorDefinicaoVendedor().ObtenhaParametrosDoVendedor(codigoVendedor);

            if (paramVendedor.VisualizaTitulosPendentes)
            {
                var query = new StringBuilder("SELECT DISTINCT ")
                .Append("numero_do_documento as NumeroDocumento, ")
                .Append("codigo_do_cliente as CodigoCliente,")
                .Append("data_do_vencimento as DataVencimento,")
                .Append("saldo as ValorReceber,")
                .Append("nome_do_documento as Documento,")
                .Append("numero_da_nf as NumeroNotaFiscal,")
                .Append("vendedor as CodigoVendedor ")
                .Append(" FROM duplicata_receber DR ")
                .Append(" WHERE DR.codigo_do_cliente " + this.PreencheCondicaoClientePorVendedor(codigoVendedor));

                ICursor cursor = this.ObtenhaComando(query.ToString()).ObtenhaCursor();
                using (cursor)
                {
                    while (cursor.Proximo())
                    {
                        titulosReceber.Add(this.PreencherDominioProblemaTituloReceber(cursor));
                    }
                }
            }

            return titulosReceber;
        }

        /// <summary>
        /// Codigo and NumeroDocumento both come from the document number, and the due date is kept
        /// as text.
        /// </summary>
        private TituloReceber PreencherDominioProblemaTituloReceber(ICursor cursor)
        {
            TituloReceber titulo = new TituloReceber();
            titulo.Codigo = cursor.ObtenhaLongo("NumeroDocumento");
            titulo.NumeroDocumento = cursor.ObtenhaLongo("NumeroDocumento");
            titulo.CodigoCliente = cursor.ObtenhaLongo("CodigoCliente");
            titulo.DataVencimento = cursor.ObtenhaString("DataVencimento");
            titulo.ValorReceber = cursor.ObtenhaDouble("ValorReceber");
            titulo.Documento = cursor.ObtenhaString("Documento");
            titulo.NumeroNotaFiscal = cursor.ObtenhaString("NumeroNotaFiscal");
            titulo.CodigoVendedor = cursor.ObtenhaLongo("CodigoVendedor");
            return titulo;
        }


        /// <summary>
        /// Overrides the base hook with no setup of its own.
        /// </summary>
        protected override void iniciar()
        {
        }

        /// <summary>
        /// Removes double and single quotes and turns backslashes into slashes: O'Brien\X becomes
        /// OBrien/X. Calling it on null throws NullReferenceException.
        /// </summary>
        private static String SubstituaCaracteres(string palavra)
        {
            return palavra.Replace("\"", "").Replace("'", "").Replace("\\", "/");
        }

        /// <summary>
        /// Prepares text for an E'...' literal: backslashes are doubled, because E strings treat
        /// them as escapes, and single quotes are doubled. O'Brien becomes O''Brien. Null stays
        /// null.
        /// </summary>
        private static string TrateAspas(string valor)
        {
            return valor == null ? null : valor.Replace("\\", "\\\\").Replace("'", "''");
        }

        ~MapeadorFonteDados()
        {
        }


        /// <summary>
        /// Inserts a record with only the descricao column, using CriarRegistro from the base
        /// class.
        /// </summary>
        public override JalteTia.DominioProblema.Retorno Criar(DadosSincronizacao objeto)
        {
            String parametros = "descricao";
            StringBuilder valores = new StringBuilder();

            valores.Append("E'" + TrateAspas(objeto.Descricao) + "'");


            return this.CriarRegistro(parametros, valores.ToString());

        }

        public override JalteTia.DominioProblema.Retorno Editar(DadosSincronizacao objeto)
        {
            return null;
        }

        protected override DadosSincronizacao PreencherDominioProblema(ICursor cursor)
        {
            return null;
        }

        /// <summary>
        /// Returns the stock addresses that allow outgoing stock, or an empty list when stock
        /// addresses are off.
        /// </summary>
        public List<EnderecoEstoque> ObtenhaEnderecosEstoque(long codigoVendedor)
        {
            var enderecos = new List<EnderecoEstoque>();

            if (this.UtilizaEnderecoEstoque())
            {
                var query = new StringBuilder("SELECT ")
                     .Append(" pk_endereco_estoque, descricao ")
                     .Append(" FROM tb_endereco_estoque  WHERE ");

                // A vendedor code of 0 or less skips the vendedor filter; either way, the WHERE is
                // followed by at least the permitir_saida condition.
                if (codigoVendedor > 0)
                    query.Append(this.PreencheCondicaoEnderecoEstoquePorVendedor(codigoVendedor, "pk_endereco_estoque") + " AND ");

                query.Append(" permitir_saida = TRUE ORDER BY pk_endereco_estoque ASC ");

                ICursor cursor = this.ObtenhaComando(query.ToString()).ObtenhaCursor();
                using (cursor)
                {
                    while (cursor.Proximo())
                    {
                        enderecos.Add(this.PreencheDominioProblemaEnderecoEstoque(cursor));
                    }
                }
            }
            return enderecos;
        }

        /// <summary>
        /// Returns a bare condition on the given column: any positive address when the vendedor
        /// sees all addresses, otherwise only those linked in tb_endereco_estoque_vendedor_mbl.
        /// </summary>
        private string PreencheCondicaoEnderecoEstoquePorVendedor(long codigoVendedor, string campo)
        {
            string condicao = "";
            DefinicaoVendedor paramVendedor = new MapeadorDefinicaoVendedor().ObtenhaParametrosDoVendedor(codigoVendedor);

            if (paramVendedor.ObtenhaTodosEnderecosEstoque)
            {
                condicao = " " + campo + " > 0 ";
            }
            else
            {
                condicao = " " + campo + " IN (SELECT fk_endereco_estoque FROM tb_endereco_estoque_vendedor_mbl WHERE fk_vendedor =" + paramVendedor.Vendedor.Codigo + ") ";
            }
            return condicao;
        }

        private EnderecoEstoque PreencheDominioProblemaEnderecoEstoque(ICursor cursor)
        {
            return new EnderecoEstoque
            {
                Codigo = cursor.ObtenhaLongo("pk_endereco_estoque"),
                Descricao = cursor.ObtenhaString("descricao")
            };
        }

        /// <summary>
        /// Returns stock balances of the vendedor's products in addresses that allow outgoing
        /// stock, or an empty list when stock addresses are off.
        /// </summary>
        public List<EnderecoEstoqueSaldo> ObtenhaSaldoEnderecosEstoque(long codigoVendedor)
        {
            var saldos = new List<EnderecoEstoqueSaldo>();

            if (this.UtilizaEnderecoEstoque())
            {
                var query = new StringBuilder(" SELECT TES.pk_endereco_estoque_saldo,TES.fk_empresa, TES.fk_endereco_estoque,TES.fk_produto,quantidade ")
                     .Append(" FROM tb_endereco_estoque_saldo TES ")
                     .Append(" INNER JOIN tb_endereco_estoque TE ")
                     .Append(" ON TE.pk_endereco_estoque = TES.fk_endereco_estoque AND TE.permitir_saida = TRUE ")
                     .Append(" WHERE " + this.PreencheCondicaoProdutosPorVendedor(codigoVendedor, "TES.fk_produto"));

                ICursor cursor = this.ObtenhaComando(query.ToString()).ObtenhaCursor();
                using (cursor)
                {
                    while (cursor.Proximo())
                    {
                        saldos.Add(this.PreencheDominioProblemaSaldoEnderecoEstoque(cursor));
                    }
                }
            }
            return saldos;
        }

        /// <summary>
        /// Initializers without new, such as Empresa = { ... }, set properties on objects the new
        /// EnderecoEstoqueSaldo must already hold; a null one would throw NullReferenceException.
        /// </summary>
        private EnderecoEstoqueSaldo PreencheDominioProblemaSaldoEnderecoEstoque(ICursor cursor)
        {
            return new EnderecoEstoqueSaldo
            {
                Codigo = cursor.ObtenhaLongo("pk_endereco_estoque_saldo"),
                Empresa = { Codigo = cursor.ObtenhaLongo("fk_empresa") },
                EnderecoEstoque = { Codigo = cursor.ObtenhaLongo("fk_endereco_estoque") },
                Produto = { Codigo = cursor.ObtenhaString("fk_produto") },
                Estoque = { Quantidade = cursor.ObtenhaDouble("quantidade") }
            };
        }

        /// <summary>
        /// Returns links between price lists, payment terms, regions and stock addresses for the
        /// lists the vendedor may use, or an empty list when price lists are off.
        /// </summary>
        public List<LigacaoListaPrecos> ObtenhaLigacaoListaPreco(long codigoVendedor)
        {
            var listas = new List<LigacaoListaPrecos>();

            if (this.UtilizaListaPreco())
            {
                var query = new StringBuilder(" SELECT TLL.fk_listaprecos,TLL.fk_condicaopagamento,TLL.fk_cadastroregioes,TLL.fk_endereco_estoque ")
                     .Append(" FROM tb_ligacao_listaprecos TLL ")
                     .Append(this.PreencheCondicaoListaPrecoPorVendedor(codigoVendedor, "TLL.fk_listaprecos"));

                ICursor cursor = this.ObtenhaComando(query.ToString()).ObtenhaCursor();
                using (cursor)
                {
                    while (cursor.Proximo())
                    {
                        listas.Add(this.PreencheDominioProblemaLigacaoListaPreco(cursor));
                    }
                }
            }
            return listas;
        }

        /// <summary>
        /// Like the balance mapper, this fills objects the new LigacaoListaPrecos must already
        /// hold.
        /// </summary>
        private LigacaoListaPrecos PreencheDominioProblemaLigacaoListaPreco(ICursor cursor)
        {
            return new LigacaoListaPrecos
            {
                ListaPreco = { Codigo = cursor.ObtenhaLongo("fk_listaprecos") },
                CondicaoPagamento = { Codigo = cursor.ObtenhaLongo("fk_condicaopagamento") },
                EnderecoEstoque = { Codigo = cursor.ObtenhaLongo("fk_endereco_estoque") },
                CodigoRegiao = cursor.ObtenhaLongo("fk_cadastroregioes")
            };
        }

        /// <summary>
        /// Returns the balance of one product in one stock address, or 0 when no balance row
        /// exists; the last row wins if several match.
        /// </summary>
        private double ObtenhaSaldoEnderecoEstoque(string codigoProduto, long codigoEnderecoEstoque)
        {

            double saldoEnderecoEstoque = 0;
            var query = new StringBuilder(" SELECT TES.quantidade ")
                 .Append(" FROM tb_endereco_estoque_saldo TES ")
                 .Append(" INNER JOIN tb_endereco_estoque TE ")
                 .Append(" ON TE.pk_endereco_estoque = TES.fk_endereco_estoque ")
                 .Append(" WHERE TES.fk_produto = E'" + TrateAspas(codigoProduto) + "' AND TES.fk_endereco_estoque = " + codigoEnderecoEstoque);
            ICursor cursor = this.ObtenhaComando(query.ToString()).ObtenhaCursor();
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    saldoEnderecoEstoque = cursor.ObtenhaDouble("quantidade");
                }
            }
            return saldoEnderecoEstoque;
        }

        /// <summary>
        /// Merges extra barcodes from codigo_barras with each product's own barcode. UNION ALL
        /// keeps both sets, and the outer DISTINCT then drops repeated code and barcode pairs.
        /// </summary>
        public List<CodigoBarrasProduto> ObtenhaCodigoBarrasProdutoPorVendedor(long codigoVendedor)
        {
            var listaCodigoBarrasProduto = new List<CodigoBarrasProduto>();
            StringBuilder query = new StringBuilder(" SELECT DISTINCT codigo,codigo_barras FROM ( ")
                .Append(" SELECT CB.codigo,CB.codigo_barras FROM codigo_barras CB INNER JOIN produto PD ON PD.codigo = CB.codigo WHERE " + this.PreencheCondicaoProdutosPorVendedor(codigoVendedor, "PD.codigo"))
                .Append(" UNION ALL ")
                .Append(" SELECT codigo,codigo_barras FROM produto PD WHERE " + this.PreencheCondicaoProdutosPorVendedor(codigoVendedor, "PD.codigo") + ") ObterCodigoBarras ");

            ICursor cursor = this.ObtenhaComando(query.ToString()).ObtenhaCursor();
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    listaCodigoBarrasProduto.Add(this.PreencheDominioProblemaCodigoBarrasProduto(cursor));
                }
            }

            return listaCodigoBarrasProduto;
        }

        private CodigoBarrasProduto PreencheDominioProblemaCodigoBarrasProduto(ICursor cursor)
        {
            CodigoBarrasProduto codBarras = new CodigoBarrasProduto();
            codBarras.CodigoProduto = cursor.ObtenhaString("codigo");
            codBarras.CodigoBarras = cursor.ObtenhaString("codigo_barras");
            return codBarras;
        }

        /// <summary>
        /// Reads one boolean column, named by campo, from the first row of tb_configuracao_mbl. It
        /// returns false when the table is empty. The name is placed into the SQL as given, so
        /// callers pass fixed column names.
        /// </summary>
        private bool ObtenhaParamentoBoleanoConfiguracaoMbl(string campo)
        {
            bool estoque = false;
            ICursor cursor = this.ObtenhaComando("SELECT " + campo + " FROM tb_configuracao_mbl").ObtenhaCursor();
            if (cursor.Proximo())
            {
                estoque = cursor.ObtenhaBoleano(campo);
            }
            cursor.Dispose();
            return estoque;
        }

        /// <summary>
        /// Integer form of the configuration read; it returns 0 when the table is empty.
        /// </summary>
        private int ObtenhaParamentoInteiroConfiguracaoMbl(string campo)
        {
            int estoque = 0;
            ICursor cursor = this.ObtenhaComando("SELECT " + campo + " FROM tb_configuracao_mbl").ObtenhaCursor();
            if (cursor.Proximo())
            {
                estoque = cursor.ObtenhaInteiro(campo);
            }
            cursor.Dispose();
            return estoque;
        }

        /// <summary>
        /// Returns the licence count of the module with code 'T', or 0 when that module has no row.
        /// </summary>
        public long ObtenhaQuantidadeLicencasForcaDeVendas()
        {
            long quantidadeLicencas = 0;
            ICursor cursor = this.ObtenhaComando("SELECT quantidade_licencas FROM cadastro_modulos WHERE codigo_modulo = 'T' ").ObtenhaCursor();
            if (cursor.Proximo())
            {
                quantidadeLicencas = cursor.ObtenhaLongo("quantidade_licencas");
            }
            cursor.Dispose();
            return quantidadeLicencas;
        }

        /// <summary>
        /// Counts devices whose status is true; count always returns one row, so 0 means none are
        /// active.
        /// </summary>
        public long ObtenhaQuantidadeAparelhosAtivos()
        {
            long quantidade = 0;

            ICursor cursor = this.ObtenhaComando("SELECT (count(pk_aparelho_mbl)) as quantidade_aparelhos FROM tb_aparelho_mbl WHERE status = true ").ObtenhaCursor();
            if (cursor.Proximo())
            {
                quantidade = cursor.ObtenhaLongo("quantidade_aparelhos");
            }
            cursor.Dispose();

            return quantidade;
        }


        /// <summary>
        /// Returns the estoque quantity of one product, or 0 when the product has no stock row.
        /// </summary>
        public double ObtenhaQuantidadeNoEstoque(string codigoProduto)
        {
            double estoque = 0;
            ICursor cursor = this.ObtenhaComando("SELECT quantidade FROM estoque WHERE codigo_do_produto = E'" + TrateAspas(codigoProduto) + "' ").ObtenhaCursor();
            if (cursor.Proximo())
            {
                estoque = cursor.ObtenhaDouble("quantidade");
            }
            cursor.Dispose();
            return estoque;
        }




        /// <summary>
        /// True only when sep_est_obrigatorio equals 1; the query has no company filter, so it
        /// reads whichever dados_impressora row the database returns first, and false when the
        /// table is empty.
        /// </summary>
        public bool TrabalhaComSeparacaoMercadoria()
        {
            bool separaMercadoria = false;
            ICursor cursor = this.ObtenhaComando("SELECT sep_est_obrigatorio FROM dados_impressora").ObtenhaCursor();
            if (cursor.Proximo())
            {
                separaMercadoria = cursor.ObtenhaInteiro("sep_est_obrigatorio") == 1;
            }
            cursor.Dispose();

            return separaMercadoria;
        }
    }
}
