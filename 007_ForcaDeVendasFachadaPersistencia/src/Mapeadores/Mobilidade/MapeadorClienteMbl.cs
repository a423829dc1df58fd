/*
 * Persists ClienteMbl customers in tb_cliente_mbl by building SQL text by hand and running it
 * through ObtenhaComando. Criar and Editar write the customer row and its linked person row, the
 * latter through MapeadorPessoaMbl, inside one transaction that is accepted only when every step
 * reports success. Read methods share ObtenhaSelectClienteMbl, whose joined columns
 * PreencherDominioProblema expects, or a lighter key-and-name query read by
 * PreencherDominioProblemaLazy. The two Insira overloads drive batches through Criar, Editar and
 * Elimine and fold every outcome into one boolean. Text values pass through EscapeSql and string
 * keys through CodigoSql before being placed in SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ForcaDeVendas.DominioProblema.Dados;
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Enumeradores;
using ForcaDeVendas.DominioProblema.Interfaces;
using ForcaDeVendas.DominioProblema.Mobilidade;
using ForcaDeVendas.DominioProblema.Servicos;
using ForcaDeVendas.FachadaPersistencia.Mapeadores.Recursos;
using JalteTia.Persistencia;
using JalteTia.Persistencia.Entidades;
using JalteTia.Persistencia.Interfaces;
using JalteTia.DominioProblema;
using JalteTia.Enumeradores;
using JalteTia.Utilitarios;

namespace ForcaDeVendas.FachadaPersistencia.Mapeadores.Mobilidade
{
    /// <summary>
    /// Maps one ClienteMbl to a row of tb_cliente_mbl; the table and key names set in the
    /// constructor feed the INSERT, the UPDATE and ObtenhaUltimoCodigo.
    /// </summary>
    public class MapeadorClienteMbl : MapeadorCRUD<ClienteMbl>
    {       
        public MapeadorClienteMbl()
        {
            // Tabela and CampoIdentificador are concatenated into SQL in Criar and Editar, so they
            // must match the real table and primary key column.
            Tabela = "tb_cliente_mbl";
            CampoIdentificador = "pk_cliente_mbl";
        }

        /// <summary>
        /// Creates the person first, then the customer row that references it, and returns
        /// Retorno(true, newKey) on success; an exception comes back as a failed Retorno carrying
        /// its message, after the transaction is rejected.
        /// </summary>
        public override Retorno Criar(ClienteMbl objeto)
        {
            Retorno retorno;            
            try
            {
                // Every step up to AceitarTransacao runs after this call, and any exception raised
                // inside the try reaches RejeitarTransacao in the catch.
                IniciarTransacao();

                retorno = new MapeadorPessoaMbl().Criar(objeto.Pessoa);

                if (!retorno.Status)
                {
                    // The transaction is rejected before this early return.
                    RejeitarTransacao();
                    return new Retorno(false);
                }

                // The new person key is copied back before the values are built, because fk_pessoa
                // is read from objeto.Pessoa.Codigo.
                objeto.Pessoa.Codigo = retorno.CodigoRegistro;

                // The order of these eleven columns must match the order of the eleven appends
                // below, one value per column.
                string campos = "fk_pessoa, fk_empresa,inativo,limite_credito,bloqueado,motivo_bloqueio,situacao_integracao,fk_vendedor,fk_grupo_cliente,id_retaguarda,id_mobilidade";
                StringBuilder values = new StringBuilder();

           
                
                values.Append(objeto.Pessoa.Codigo.ToString() + ",");
                values.Append(objeto.Empresa.Codigo.ToString() + ",");
                // Booleans go in as TRUE/FALSE literals here, chosen by whether ToInt gives 1,
                // while Editar writes 1/0 for the same columns.
                values.Append(UtilitarioBooleano.ToInt(objeto.Inativo) == 1 ? "TRUE," : "FALSE,");
                values.Append(UtilitarioDouble.ToBd(objeto.LimiteCredito) + ",");
                values.Append(UtilitarioBooleano.ToInt(objeto.Bloqueado) == 1 ? "TRUE," : "FALSE,");
                // The reason is quoted with inner quotes doubled by EscapeSql; a null reason
                // becomes the empty literal '' because concatenating null yields empty text.
                values.Append("'" + EscapeSql(objeto.MotivoBloqueio) + "',");
                values.Append(objeto.SituacaoIntegracao.Identificador.ToString() + ",");
                values.Append(objeto.Vendedor.Codigo.ToString() + ",");

                values.Append(objeto.Grupo.Codigo.ToString() + ",");
                values.Append(objeto.IdRetaguarda.ToString() + ",");
                // The last value has no trailing comma, closing the list; StringBuilder.Append
                // formats the long itself.
                values.Append(objeto.IdMobilidade);


                StringBuilder sqlInsert = new StringBuilder();
                sqlInsert.Append("INSERT INTO " + Tabela);
                sqlInsert.Append("(" + campos + ") ");
                sqlInsert.Append("VALUES(" + values + ")");

                this.ObtenhaComando(sqlInsert.ToString()).Execute();

                // The generated key is read back through ObtenhaUltimoCodigo on the same table and
                // key column and stored on the object before the next step uses it.
                long idCliente = ObtenhaUltimoCodigo(Tabela, CampoIdentificador);
                objeto.Codigo = idCliente;

                if (PersisteCondicaoPagamentoCliente(objeto))
                {
                    AceitarTransacao();
                    return new Retorno(true, idCliente);
                }
            }
            catch (Exception exception)
            {
                RejeitarTransacao();
                return new Retorno(false, exception.Message);
            }

            return new Retorno(false);
        }


        /// <summary>
        /// Updates the customer row and then its person inside one transaction, returning
        /// Retorno(true) only when both succeed.
        /// </summary>
        public override Retorno Editar(ClienteMbl objeto)
        {
            // The SET list is built before the try, so a null Pessoa, Empresa, SituacaoIntegracao,
            // Vendedor or Grupo throws out of Editar instead of producing a failed Retorno, and at
            // that point no transaction is open yet.
            StringBuilder values = new StringBuilder();
            values.Append("fk_pessoa = " + objeto.Pessoa.Codigo.ToString() + ",");
            values.Append("fk_empresa = " + objeto.Empresa.Codigo.ToString() + ",");
            // Booleans are written as 1 and 0 here, unlike the TRUE/FALSE literals of Criar.
            values.Append("inativo = " + (objeto.Inativo ? 1 : 0).ToString() + ",");
            values.Append("limite_credito = " + UtilitarioDouble.ToBd(objeto.LimiteCredito) + ",");
            values.Append("bloqueado = " + (objeto.Bloqueado ? 1 : 0).ToString() + ",");
            values.Append("motivo_bloqueio = '" + EscapeSql(objeto.MotivoBloqueio) + "',");
            values.Append("situacao_integracao = " + objeto.SituacaoIntegracao.Id?.ToString() + ",");
            values.Append("fk_vendedor = " + objeto.Vendedor.Codigo.ToString() + ",");
            values.Append("fk_grupo_cliente = " + objeto.Grupo.Codigo.ToString()  + ",");
            values.Append("id_retaguarda = " + objeto.IdRetaguarda.ToString() + ",");
            values.Append("id_mobilidade = " + objeto.IdMobilidade.ToString());

            try
            {
                IniciarTransacao();

                var log = new ControleMiddleware
                {
                    Tabela = EIdentificadorEntidadeExportacao.TB_CLIENTE_MBL.Descricao,
                    IdMiddleware = objeto.Codigo,
                    IdRetaguarda = objeto.IdRetaguarda,
                    IdMobilidade = objeto.IdMobilidade,
                    IdEmpresa = objeto.Empresa.Codigo,
                    IdVendedor = objeto.Vendedor.Codigo,
                    Tipo = EIdentificadorEntidadeExportacao.TB_CLIENTE_MBL.Identificador
                };

                StringBuilder sqlUpdate = new StringBuilder();
                sqlUpdate.Append("UPDATE " + Tabela + " SET ");
                sqlUpdate.Append(values);
                // The WHERE matches by primary key, or by back-office id, or by mobile id of the same salesperson, with
                // zero ids excluded so an unset id never matches other rows; one call can
                // therefore update several rows that share a non-zero id.
                sqlUpdate.Append(" WHERE " + CampoIdentificador + " = " + objeto.Codigo.ToString()
                 + " OR (id_retaguarda = " + objeto.IdRetaguarda.ToString() + " AND id_retaguarda <> 0)"
                 + " OR (id_mobilidade = " + objeto.IdMobilidade.ToString() + " AND id_mobilidade <> 0 AND fk_vendedor = " + objeto.Vendedor.Codigo.ToString() + ") ");

                this.ObtenhaComando(sqlUpdate.ToString()).Execute();

                MapeadorPessoaMbl mapeadorPessoa = new MapeadorPessoaMbl();
                // The person is edited only after the customer UPDATE has run; a failed person
                // edit falls through to the RejeitarTransacao below.
                Retorno r = mapeadorPessoa.Editar(objeto.Pessoa);

                if (r.Status)
                {
                    if (PersisteCondicaoPagamentoCliente(objeto))
                    {
                        AceitarTransacao();
                        return new Retorno(true);
                    }
                }
            }
            catch (Exception exception)
            {
                RejeitarTransacao();
                return new Retorno(false, exception.Message);
            }
            // Reached when either check above reports failure; the transaction is rejected before
            // the failed result is returned.
            RejeitarTransacao();
            return new Retorno(false);
        }


        /// <summary>
        /// Expects a row shaped by ObtenhaSelectClienteMbl, with the TC.* columns plus the vendedor
        /// and grupo aliases; rows from the lazy query lack these columns.
        /// </summary>
        protected override ClienteMbl PreencherDominioProblema(ICursor cursor)
        {
            var t = new ClienteMbl();
            t.Codigo = cursor.ObtenhaLongo("pk_cliente_mbl");
            t.IdRetaguarda = cursor.ObtenhaLongo("id_retaguarda");
            t.IdMobilidade = cursor.ObtenhaLongo("id_mobilidade");
            // Only the company code is set; the other Empresa fields keep their defaults.
            t.Empresa = new Empresa
            {
                Codigo = cursor.ObtenhaLongo("fk_empresa")
            };
            t.LimiteCredito = cursor.ObtenhaDecimal("limite_credito");
            t.MotivoBloqueio = cursor.ObtenhaString("motivo_bloqueio");

            // Pessoa is loaded with a separate query per row through
            // MapeadorPessoaMbl.ObterRegistro, so list methods issue one extra query for every
            // customer read.
            t.Pessoa = new MapeadorPessoaMbl().ObterRegistro(cursor.ObtenhaLongo("fk_pessoa"));
            t.SituacaoIntegracao = EnumeradorAbstrato<ESituacaoIntegracao>.ObtenhaItem(cursor.ObtenhaShort("situacao_integracao"));

            // The vendedor alias comes from the LEFT OUTER JOIN and may be null or empty when no
            // salesperson row matches; both cases are stored as an empty name.
            var vendedor = new Vendedor
            {
                Nome = string.IsNullOrEmpty(cursor.ObtenhaString("vendedor")) ? "" : cursor.ObtenhaString("vendedor")
            };

            vendedor.Codigo = cursor.ObtenhaLongo("fk_vendedor");
            t.Vendedor = vendedor;

            t.Grupo = new GrupoCliente { Codigo = cursor.ObtenhaLongo("fk_grupo_cliente"), Nome = cursor.ObtenhaString("grupo") };
            // The flags are read as shorts: 1 gives true and any other value, such as 0, gives
            // false.
            t.Bloqueado = cursor.ObtenhaShort("bloqueado") == 1 ? t.Bloqueado = true : t.Bloqueado = false;
            t.Inativo = cursor.ObtenhaShort("inativo") == 1 ? t.Inativo = true : t.Inativo = false;

            return t;
        }

        /// <summary>
        /// Looks a customer up by primary key; CodigoSql turns a non-numeric code into 0, which
        /// searches for key 0, and null is returned when no row matches.
        /// </summary>
        public ClienteMbl Localize(string codigo)
        {
            StringBuilder sqlSelect = new StringBuilder();
            sqlSelect.Append(ObtenhaSelectClienteMbl()).Append(" WHERE pk_cliente_mbl = ").Append(CodigoSql(codigo));
            // Only the first row is read; the cursor is disposed, as in the list methods.
            using (ICursor cursor = this.ObtenhaComando(sqlSelect.ToString()).ObtenhaCursor())
                return cursor.Proximo() ? PreencherDominioProblema(cursor) : null;
        }

        /// <summary>
        /// Chooses the search column from tipoCodigo. For example, Identificador 3 with codigo 42
        /// and codigoVendedor 7 adds id_retaguarda = 42 AND fk_vendedor = 7; Identificador 1 uses
        /// id_mobilidade instead; any other value treats codigo as a primary key and hands it to
        /// the string overload.
        /// </summary>
        public ClienteMbl Localize(long codigo, long codigoVendedor, ETipoCodigo tipoCodigo)
        {

            StringBuilder sqlSelect = new StringBuilder();

            sqlSelect.Append(ObtenhaSelectClienteMbl()).Append(" WHERE ");

            switch (tipoCodigo.Identificador)
            {
                case 1: //Mobilidade
                    sqlSelect.Append(" id_mobilidade = ").Append(codigo);
                    sqlSelect.Append(" AND fk_vendedor = ").Append(codigoVendedor);
                    break;
                case 3: //Retaguarda
                    sqlSelect.Append(" id_retaguarda = ").Append(codigo);
                    sqlSelect.Append(" AND fk_vendedor = ").Append(codigoVendedor);
                    break;
                default: //Middleware
                    return Localize(codigo.ToString());
            }

            // Only the first matching row is read, so when several rows share that id for the
            // salesperson, which one comes back depends on the order the database returns.
            using (ICursor cursor = this.ObtenhaComando(sqlSelect.ToString()).ObtenhaCursor())
                return cursor.Proximo() ? PreencherDominioProblema(cursor) : null;
        }

        /// <summary>
        /// Returns only the key and corporate name from the lazy query, limited to one row; the
        /// while returns on its first pass, and null is returned when there is no match.
        /// </summary>
        public ClienteMbl LocalizeObjetoLazy(string codigo)
        {
            StringBuilder sqlSelect = new StringBuilder(this.ObtenhaSelectClienteLazy());
            sqlSelect.Append(" WHERE c.pk_cliente_mbl = ").Append(CodigoSql(codigo)).Append(" LIMIT 1 ");

            using (var cursor = this.ObtenhaComando(sqlSelect.ToString()).ObtenhaCursor())
                while (cursor.Proximo())
                    return PreencherDominioProblemaLazy(cursor);
            return null;
        }

        /// <summary>
        /// Returns every customer with the full mapping, in no declared order.
        /// </summary>
        public List<ClienteMbl> ObtenhaTodos()
        {
            List<ClienteMbl> listaRetorno = new List<ClienteMbl>();
            StringBuilder sqlSelect = new StringBuilder();
            sqlSelect.Append(ObtenhaSelectClienteMbl());
            using (ICursor cursor = this.ObtenhaComando(sqlSelect.ToString()).ObtenhaCursor())
                while (cursor.Proximo())
                    listaRetorno.Add(PreencherDominioProblema(cursor));
            return listaRetorno;
        }

        /// <summary>
        /// Reads the Valor and Descricao aliases of ObtenhaSelectClienteLazy; every other field of
        /// the customer and its person keeps its default.
        /// </summary>
        private ClienteMbl PreencherDominioProblemaLazy(ICursor cursor)
        {
            var t = new ClienteMbl();
            t.Codigo = cursor.ObtenhaLongo("Valor");
            t.Pessoa = new PessoaMbl
            {
                RazaoSocial = cursor.ObtenhaString("Descricao")
            };
            return t;
        }

        /// <summary>
        /// Deletes by primary key outside any transaction and reports true when at least one row
        /// was removed; a non-numeric code becomes 0 via CodigoSql.
        /// </summary>
        public bool Elimine(string codigo)
        {
            return this.ObtenhaComando("DELETE FROM tb_cliente_mbl WHERE pk_cliente_mbl = " + CodigoSql(codigo)).Execute() > 0;
        }

        public bool Insira(IList<ClienteMbl> objeto)
        {
            // The running result starts true and turns false once any step fails; each call sits
            // before && retorno, so it still runs after an earlier failure.
            bool retorno = true;
            foreach (var cliente in objeto)
            {
                try
                {
                    // Criar is called for every customer, and its result is combined with the
                    // running result.
                    retorno = Criar(cliente).Status && retorno;
                }
                catch (Exception e)
                {
                    // When Criar throws, the same customer is sent to Editar, and the result of
                    // that edit is combined with the running result.
                    retorno = Editar(cliente).Status && retorno;
                }
                // A synchronization record with the current time, the customer's company and a
                // Concluido status is written for every customer, whether its create or edit
                // succeeded, and its status is folded into the result as well.
                retorno = new MapeadorDadosSincronizacao().Criar(new DadosSincronizacao
                {
                    DataHora = DateTime.Now,
                    Empresa = new Empresa { Codigo = cliente.Empresa.Codigo },
                    TipoSincronizacaoEnum = ETipoSincronizacao.SincronizacaoMBLMDW,
                    SituacaoImportacaoEnum = ESituacaoImportacao.Concluido
                }).Status && retorno;
            }
            return retorno;
        }

        /// <summary>
        /// With VisualizaTodosClientes off, only customers whose fk_vendedor is the given
        /// salesperson are returned; with it on, all customers are returned. In both cases the rows
        /// are ordered by primary key.
        /// </summary>
        public List<ClienteMbl> ObtenhaTodos(Vendedor objeto)
        {
            List<ClienteMbl> listaRetorno = new List<ClienteMbl>();
            StringBuilder sqlSelect = new StringBuilder();

            // The salesperson's parameters are fetched for objeto.Codigo each time the lambda is
            // invoked, which happens once below.
            Func<long, bool> visualizaTodosClientes = codigo => new MapeadorDefinicaoVendedor().ObtenhaParametrosDoVendedor(objeto.Codigo).VisualizaTodosClientes;

            sqlSelect.Append(ObtenhaSelectClienteMbl());
            if (!visualizaTodosClientes(objeto.Codigo))
                sqlSelect.Append(" WHERE TC.fk_vendedor = ").Append(objeto.Codigo);
            sqlSelect.Append(" ORDER BY TC.pk_cliente_mbl ");

            using (ICursor cursor = this.ObtenhaComando(sqlSelect.ToString()).ObtenhaCursor())
                while (cursor.Proximo())
                    listaRetorno.Add(PreencherDominioProblema(cursor));

            return listaRetorno;
        }

        /// <summary>
        /// Returns the key and corporate name of every customer, using the same columns as
        /// ObtenhaSelectClienteLazy, unfiltered and unordered.
        /// </summary>
        public List<ClienteMbl> ObtenhaTodosLazy()
        {
            List<ClienteMbl> listaRetorno = new List<ClienteMbl>();
            StringBuilder sqlSelect = new StringBuilder();
            sqlSelect.Append(" SELECT c.pk_cliente_mbl as Valor, p.razao_social as Descricao")
                .Append(" FROM tb_cliente_mbl c INNER JOIN ")
                .Append(" tb_pessoa_mbl p ON ")
                .Append(" c.fk_pessoa = p.pk_pessoa_mbl ");
            using (ICursor cursor = this.ObtenhaComando(sqlSelect.ToString()).ObtenhaCursor())
                while (cursor.Proximo())
                    listaRetorno.Add(new ClienteMbl
                    {
                        Codigo = cursor.ObtenhaLongo("Valor"),
                        Pessoa = new PessoaMbl { RazaoSocial = cursor.ObtenhaString("Descricao") }
                    });
            return listaRetorno;
        }

        /// <summary>
        /// Case-insensitive substring search on the corporate name, sorted by name and capped at
        /// 200 rows. A null nome gives the pattern %%, which matches every row, and a % or _ inside
        /// nome acts as a LIKE wildcard.
        /// </summary>
        public List<ClienteMbl> PesquiseClientePorNome(string nome)
        {
            List<ClienteMbl> retorno = new List<ClienteMbl>();
            StringBuilder sqlSelect = new StringBuilder(ObtenhaSelectClienteLazy());
            sqlSelect.Append(" WHERE UPPER(p.razao_social) ")
                .Append(" LIKE UPPER('%" + EscapeSql(nome) + "%') ")
                .Append(" ORDER BY p.razao_social ")
                .Append(" LIMIT 200 ");
            using (ICursor cursor = this.ObtenhaComando(sqlSelect.ToString()).ObtenhaCursor())
                while (cursor.Proximo())
                    retorno.Add(PreencherDominioProblemaLazy(cursor));
            return retorno;
        }

        /// <summary>
        /// Applies a batch by state. Example: with [Novo A, Editado B, Excluido C, Novo D], B is
        /// edited and C deleted during the loop, then A and D are created afterwards; items in any
        /// other state are skipped.
        /// </summary>
        public bool Insira(IFonteDados<ClienteMbl> fonteDados)
        {
            FonteDados<ClienteMbl> fonteInsert = new FonteDados<ClienteMbl>();
            bool retorno = true;
            try
            {
                foreach (var itemFonte in fonteDados.Dados)
                {
                    try
                    {
                        if (ESituacao.Novo == itemFonte.Situacao)
                            fonteInsert.Dados.Add(itemFonte);
                        else
                            if (ESituacao.Editado == itemFonte.Situacao)
                            retorno = this.Editar(itemFonte.Item).Status && retorno;
                        else
                            if (ESituacao.Excluido == itemFonte.Situacao)
                            retorno = this.Elimine(itemFonte.Item.Codigo.ToString()) && retorno;
                    }
                    catch (Exception ex)
                    {
                        // A new item that throws while being sorted is edited instead of queued
                        // for creation; an edit or delete that throws is reported as a failure.
                        if (itemFonte.Situacao.Equals(ESituacao.Novo))
                            retorno = this.Editar(itemFonte.Item).Status && retorno;
                        else
                            retorno = false;
                    }
                }

                // All stops at the first Criar whose status is false, so new customers after it
                // are not attempted; it is evaluated before retorno, so creation runs even when an
                // edit or delete has already failed.
                if (fonteInsert.Dados.Count > 0)
                    return fonteInsert.Dados.Select(fonteClientes => fonteClientes.Item).All(cliente => this.Criar(cliente).Status) && retorno;

                return retorno;
            }
            catch (Exception e)
            {
                // Any exception escaping the loop or the creation step is rethrown wrapped, with
                // the original kept as the inner exception.
                throw new Exception("Falha ao importar clientes", e);
            }
        }

        private bool PersisteCondicaoPagamentoCliente(ClienteMbl objeto)
        {
            return true;
        }


        private bool ExcluirCondicoesPagamentoRelacionadaCliente(long codigoCliente)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("DELETE FROM tb_condicao_pagamento_cliente_mbl WHERE fk_cliente = " + codigoCliente.ToString());
            this.ObtenhaComando(sql.ToString()).Execute();
            return true;
        }

        /// <summary>
        /// Collects the customers whose situacao_integracao equals ImportadoMBLMDW and marks each
        /// one as Novo, so passing the result to Insira(IFonteDados) queues every one of them for
        /// Criar.
        /// </summary>
        public IFonteDados<ClienteMbl> ObtenhaClientesNovosMobile()
        {
            StringBuilder sqlSelect = new StringBuilder();
            sqlSelect.Append(ObtenhaSelectClienteMbl());
            sqlSelect.Append(" WHERE TC.situacao_integracao = ")
                .Append(ESituacaoIntegracao.ImportadoMBLMDW.Identificador);
            var fonteClientesEnviar = new FonteDados<ClienteMbl>();
            using (ICursor cursor = this.ObtenhaComando(sqlSelect.ToString()).ObtenhaCursor())
            while (cursor.Proximo())
            {
                fonteClientesEnviar.Dados.Add(new ItemFonteDados<ClienteMbl>
                {
                    Item = PreencherDominioProblema(cursor),
                    Situacao = ESituacao.Novo
                });
            }
            return fonteClientesEnviar;
        }

        /// <summary>
        /// The inner joins drop customers that lack a matching person, group or company row, while
        /// the LEFT OUTER JOIN keeps customers with no matching salesperson. ObtenhaTodos(Vendedor)
        /// and ObtenhaClientesNovosMobile rely on the TC alias in their WHERE clauses, and each
        /// fragment starts with a space so appended clauses join cleanly.
        /// </summary>
        private string ObtenhaSelectClienteMbl()
        {
            StringBuilder sqlSelect = new StringBuilder();
            sqlSelect.Append(" SELECT TC.*, (P.razao_social) as cliente, (P.id_pessoa_fisica_juridica) as cpfCnpj, ");
            sqlSelect.Append(" (G.nome) as grupo, (PV.nome) as vendedor, (PV.pk_vendedor_mbl) as codigovendedor ");
            sqlSelect.Append(" FROM tb_cliente_mbl TC ");
            sqlSelect.Append(" INNER JOIN tb_pessoa_mbl P ON P.pk_pessoa_mbl = TC.fk_pessoa ");
            sqlSelect.Append(" INNER JOIN tb_grupo_cliente_mbl G ON G.pk_grupo_cliente_mbl = TC.fk_grupo_cliente ");
            sqlSelect.Append(" INNER JOIN tb_empresa E on E.pk_empresa = TC.fk_empresa ");
            sqlSelect.Append(" LEFT OUTER JOIN tb_vendedor_mbl PV ON PV.pk_vendedor_mbl = TC.fk_vendedor ");
            return sqlSelect.ToString();
        }

        /// <summary>
        /// PreencherDominioProblemaLazy reads the aliases Valor and Descricao, and the filters
        /// appended in LocalizeObjetoLazy and PesquiseClientePorNome use the aliases c and p.
        /// </summary>
        private string ObtenhaSelectClienteLazy()
        {
            StringBuilder sqlSelect = new StringBuilder();
            sqlSelect.Append(" SELECT c.pk_cliente_mbl as Valor, p.razao_social as Descricao")
                .Append(" FROM tb_cliente_mbl c INNER JOIN ")
                .Append(" tb_pessoa_mbl p ON ")
                .Append(" c.fk_pessoa = p.pk_pessoa_mbl ");
            return sqlSelect.ToString();
        }

        /// <summary>
        /// Doubles single quotes so the value fits inside a quoted SQL literal, for example a'b
        /// becomes a''b; null is returned unchanged.
        /// </summary>
        private static string EscapeSql(string valor)
        {
            return valor?.Replace("'", "''");
        }

        /// <summary>
        /// Parses a string key to long: 12 gives 12, while null, empty or non-numeric text gives 0,
        /// so only a number is ever placed in the SQL.
        /// </summary>
        private static long CodigoSql(string codigo)
        {
            long valor;
            return long.TryParse(codigo, out valor) ? valor : 0;
        }
    }
}
