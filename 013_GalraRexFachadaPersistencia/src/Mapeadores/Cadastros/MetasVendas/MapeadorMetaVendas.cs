/*
 * Stores a sales goal in tb_meta_vendas, its per-salesperson items in tb_meta_vendas_item, and
 * each item's supplier or product sub-goals in tb_meta_vendas_fornecedor or
 * tb_meta_vendas_produto, choosing between those two tables by the goal's ETipoMeta. Criar and
 * Editar write the goal row through the base class, then walk the items, whose helpers in turn
 * walk the sub-goals; the first failing Retorno is returned. Editar works inside a transaction
 * and, after creating or updating, deletes rows flagged Removido. Reading goes the other way:
 * PreencherDominioProblema loads the items, and each item loads its sub-goals and looks up display
 * names through other mappers. Destruir removes sub-goal and item rows before the goal row.
 */
using System;
using System.Text;
using System.Collections.Generic;
using JalteTia.DominioProblema;
using JalteTia.Persistencia;
using JalteTia.Persistencia.Interfaces;
using GalraRex.DominioProblema.Cadastros.MetasVendas;
using GalraRex.FachadaPersistencia.Mapeadores.Logistica;
using GalraRex.FachadaPersistencia.Mapeadores.Papel;


namespace GalraRex.FachadaPersistencia.Mapeadores.Cadastros.MetasVendas
{
    public class MapeadorMetaVendas : MapeadorCRUD<MetaVendas>
    {
        #region "Construtores"
        /// <summary>
        /// The table and key column set here are what the base class's CriarRegistro,
        /// EditarRegistro and DestruirRegistro work on, and PreencherDominioProblema reads the goal
        /// key through CampoIdentificador.
        /// </summary>
        public MapeadorMetaVendas()
        {
            Tabela = "tb_meta_vendas";
            CampoIdentificador = "pk_meta_vendas";
        }
        #endregion

        #region "Métodos Privados"

        /// <summary>
        /// Inserts one sub-goal row under item key codigo; any exception, such as a non-numeric
        /// supplier reference, comes back as a failed Retorno carrying the exception message
        /// instead of being thrown.
        /// </summary>
        private Retorno CriarFornecedorProduto(MetaVendasFornecedorProduto item, Int64 codigo, ETipoMeta tipo)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                // Adicionamos os itens fornecedor
                StringBuilder valores = new StringBuilder();
                valores.Append(codigo.ToString()+",");
                // A supplier reference is parsed as a number and written unquoted; for any other
                // type it is written as a quoted string with each single quote doubled, so it's
                // becomes 'it''s'.
                if (tipo == ETipoMeta.Fornecedor) valores.Append(Int64.Parse(item.CodigoReferencia).ToString() + ",");
                else valores.Append("'" + item.CodigoReferencia?.Replace("'", "''") + "',");
                // The value's text follows the current culture; under a comma-decimal culture
                // 1500.75 prints as 1500,75, and the replace turns it back into 1500.75 so the SQL
                // reads a decimal.
                valores.Append(item.Valor.ToString().Replace(",", ".")); 
                
                // Only Fornecedor selects the supplier table and the fk_fornecedor column; every
                // other type writes to the product table.
                sql.Append("INSERT INTO "+(tipo == ETipoMeta.Fornecedor ? "tb_meta_vendas_fornecedor" : "tb_meta_vendas_produto"));
                sql.Append("(fk_meta_vendas_item,"+ (tipo == ETipoMeta.Fornecedor ? "fk_fornecedor":"fk_produto")+",valor) ");
                sql.Append("VALUES(" + valores + ")");

                ObtenhaComando(sql.ToString()).Execute();

                return new Retorno(true);
            }
            catch (Exception e)
            {
                return new Retorno(false, e.Message);
            }
        }

        /// <summary>
        /// Inserts an item row under goal codigo and then its sub-goals, which need the new item
        /// key as their foreign key, so the key has to be read back between the two steps.
        /// </summary>
        private Retorno CriarItem(MetaVendasItem item, Int64 codigo, ETipoMeta tipo)
        {
            try
            {
                StringBuilder sql = new StringBuilder(); 

                // Adicionamos os itens
                sql.Append("INSERT INTO tb_meta_vendas_item(");
                sql.Append("fk_meta_vendas,fk_funcionario,valor");
                sql.Append(") ");
                sql.Append("VALUES(");
                sql.Append(codigo.ToString() + ",");
                sql.Append(item.Vendedor.Codigo.ToString() + ",");
                sql.Append(item.Valor.ToString().Replace(",",".") + ")");

                // Atualizamos no banco de dados
                ObtenhaComando(sql.ToString()).Execute();

                // Obtem o ultimo código inserido
                ICursor cursor = ObtenhaComando("SELECT MAX(pk_meta_vendas_item) AS ultimocodigo FROM tb_meta_vendas_item WHERE fk_meta_vendas = " + codigo.ToString() + " AND fk_funcionario = " + item.Vendedor.Codigo.ToString()).ObtenhaCursor();
                
                // Moves to the single row the MAX query returns before reading it.
                cursor.Proximo();

                // The new item key is taken as the highest key among items with this goal and
                // salesperson, so it matches the row just inserted only if that row got the
                // largest key for the pair.
                Int64 ultimoCodigo = cursor.ObtenhaLongo("ultimocodigo");

                // The cursor is closed before the sub-goal inserts run.
                cursor.Dispose();

                // Adicionamos os itens fornecedor

                foreach (MetaVendasFornecedorProduto i in item.MetasFornecedorProduto)
                {
                    // Sub-goals are inserted one at a time; the first failure is returned at once,
                    // and the item row and sub-goals already inserted are left to the caller's
                    // transaction handling.
                    Retorno retorno = CriarFornecedorProduto(i, ultimoCodigo, tipo);
                    if (!retorno.Status)
                    {
                        return retorno;
                    }
                }

                return new Retorno(true);
            }
            catch (Exception e)
            {
                return new Retorno(false, e.Message);
            }
        }

        /// <summary>
        /// Updates one stored sub-goal in the table for its type; the WHERE matches both the row
        /// key and its item key, so a Codigo that belongs to another item changes nothing.
        /// </summary>
        private Retorno EditarFornecedorProduto(MetaVendasFornecedorProduto item, ETipoMeta tipo)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                if (tipo == ETipoMeta.Fornecedor)
                {
                    sql.Append("UPDATE tb_meta_vendas_fornecedor SET ");
                    sql.Append("fk_fornecedor = " + Int64.Parse(item.CodigoReferencia).ToString() + ", ");
                    sql.Append("valor = " + item.Valor.ToString().Replace(",", ".") + " ");
                    sql.Append(" WHERE pk_meta_vendas_fornecedor = " + item.Codigo.ToString() + " AND fk_meta_vendas_item = "+item.CodigoItem.ToString());
                }
                else
                {
                    sql.Append("UPDATE tb_meta_vendas_produto SET ");
                    sql.Append("fk_produto = '" + item.CodigoReferencia?.Replace("'", "''") + "', ");
                    sql.Append("valor = " + item.Valor.ToString().Replace(",", ".") + " ");
                    sql.Append(" WHERE pk_meta_vendas_produto = " + item.Codigo.ToString() + " AND fk_meta_vendas_item = " + item.CodigoItem.ToString());
                }

                ObtenhaComando(sql.ToString()).Execute();

                return new Retorno(true);
            }
            catch (Exception e)
            {
                return new Retorno(false, e.Message);
            }
        }

        /// <summary>
        /// Runs after Editar's create and update pass. An item flagged Removido has its rows in
        /// both sub-goal tables deleted before the item row itself, so no sub-goal is left pointing
        /// at a missing item; for kept items, only their flagged sub-goals are deleted.
        /// </summary>
        private void RemoverItensMarcados(List<MetaVendasItem> itens, ETipoMeta tipo)
        {
            foreach (MetaVendasItem item in itens)
            {
                if (item.Removido)
                {
                    ObtenhaComando("DELETE FROM tb_meta_vendas_produto WHERE fk_meta_vendas_item = "+item.Codigo.ToString()).Execute();
                    ObtenhaComando("DELETE FROM tb_meta_vendas_fornecedor WHERE fk_meta_vendas_item = " + item.Codigo.ToString()).Execute();
                    ObtenhaComando("DELETE FROM tb_meta_vendas_item WHERE pk_meta_vendas_item = "+item.Codigo.ToString()).Execute();
                }
                else
                {
                    foreach (MetaVendasFornecedorProduto mf in item.MetasFornecedorProduto)
                    {
                        if (mf.Removido)
                        {
                            // Here only Produto selects the product table; any other type deletes
                            // from the supplier table.
                            if (tipo == ETipoMeta.Produto)
                            {
                                ObtenhaComando("DELETE FROM tb_meta_vendas_produto WHERE fk_meta_vendas_item = " + item.Codigo.ToString() +" AND pk_meta_vendas_produto = "+mf.Codigo.ToString()).Execute();
                            }
                            else {
                                ObtenhaComando("DELETE FROM tb_meta_vendas_fornecedor WHERE fk_meta_vendas_item = " + item.Codigo.ToString() + " AND pk_meta_vendas_fornecedor = "+mf.Codigo.ToString()).Execute();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates a stored item and then its sub-goals: those with Codigo 0 are new and are
        /// inserted under this item's key, the rest are updated; the first failure stops the loop
        /// and is returned.
        /// </summary>
        private Retorno EditarItem(MetaVendasItem item,ETipoMeta tipo)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                // Atualizamos os itens
                sql.Append("UPDATE tb_meta_vendas_item SET ");
                sql.Append("fk_funcionario = " + item.Vendedor.Codigo.ToString() + ", ");
                sql.Append("valor = " + item.Valor.ToString().Replace(",", ".") + " ");
                // The WHERE also requires the item to belong to its goal, so an item carrying
                // another goal's key is left unchanged.
                sql.Append("WHERE pk_meta_vendas_item = " + item.Codigo.ToString() + " AND fk_meta_vendas = " + item.CodigoMetaVendas.ToString());

                // Alterar os itens
                ObtenhaComando(sql.ToString()).Execute();

                // Altera os itens
                foreach (MetaVendasFornecedorProduto mvfp in item.MetasFornecedorProduto)
                {
                    Retorno ret = new Retorno();
                    if (mvfp.Codigo == 0)
                    {
                        ret = CriarFornecedorProduto(mvfp, item.Codigo,tipo);
                    }
                    else
                    {
                        ret = EditarFornecedorProduto(mvfp, tipo);
                    }

                    if (!ret.Status) return ret;
                }

                return new Retorno(true);
            }
            catch (Exception e)
            {
                return new Retorno(false, e.Message);
            }
        }
        #endregion

        #region "Métodos Públicos"

        /// <summary>
        /// Inserts the goal row, then each item under the key the base class reports in
        /// CodigoRegistro.
        /// </summary>
        public override Retorno Criar(MetaVendas objeto)
        {
            // Variávei auxiliares
            string campos = "fk_sazonalidade_metas,tipo,descricao,razao";
            StringBuilder valores = new StringBuilder();

            valores.Append(objeto.CodigoSazonalidade.ToString() + ",");
            // The enum is stored as its integer value and descricao as a quoted string with single
            // quotes doubled; a null Descricao becomes an empty string literal, since
            // concatenating null adds nothing.
            valores.Append(((Int32)objeto.Tipo).ToString() + ",");
            valores.Append("'"+objeto.Descricao?.Replace("'", "''") + "',");
            valores.Append(objeto.Razao);

            // ret.CodigoRegistro holds the new goal key that every CriarItem call below uses as
            // its parent key.
            Retorno ret = CriarRegistro(campos.ToString(), valores.ToString(), false, true);
            if (ret.Status)
            {
                Retorno ret2 = new Retorno();

                // Adicionamos os itens
                foreach (MetaVendasItem item in objeto.Itens)
                {
                    ret2 = CriarItem(item, ret.CodigoRegistro,objeto.Tipo);
                    if (!ret2.Status)
                    {
                        // When an item fails, RejeitarTransacao is called and the item's failure,
                        // not the goal's Retorno, is returned.
                        RejeitarTransacao();
                        return ret2;
                    }
                }

                // The target's Retorno carries its new code, with or without items.
                return ret;
            }
            else
            {
                return ret;
            }
        }

        /// <summary>
        /// A transaction begun here covers the whole edit: the goal row is updated, each item is
        /// created or updated, flagged rows are deleted, and the transaction is accepted; a failure
        /// before the deletes rejects it.
        /// </summary>
        public override Retorno Editar(MetaVendas objeto)
        {
           // Variáveis auxiliares
            StringBuilder campos = new StringBuilder();

            campos.Append("fk_sazonalidade_metas = " + objeto.CodigoSazonalidade.ToString() + ", ");
            campos.Append("tipo = " + ((Int32)objeto.Tipo).ToString() + ", ");
            campos.Append("descricao = '" + objeto.Descricao?.Replace("'", "''") + "', ");
            campos.Append("razao = " + objeto.Razao.ToString() + " ");

            IniciarTransacao();

            // Persistiremos alterações na meta
            Retorno ret = EditarRegistro(campos.ToString(), objeto.Codigo);

            // Verificamos se persistiu, se sim, continua a operação, mandando os itens
            if (ret.Status)
            {
                // Alterando os itens da meta
                Retorno ret2 = new Retorno();

                // Adicionamos os itens
                foreach (MetaVendasItem item in objeto.Itens)
                {
                    // Codigo 0 marks an item not yet stored; it is inserted under the goal's
                    // existing key.
                    if (item.Codigo == 0)
                    {
                        ret2 = CriarItem(item, objeto.Codigo,objeto.Tipo);
                    }
                    else
                    {
                        ret2 = EditarItem(item,objeto.Tipo);
                    }

                    // The loop stops at the first failing item. On success the method returns
                    // ret2, which is the last item's Retorno, or a Retorno built with no arguments
                    // when there are no items, rather than the goal's ret.
                    if (!ret2.Status)
                    {
                        RejeitarTransacao();
                        return ret2;
                    }
                }

                // Removemos os itens
                RemoverItensMarcados(objeto.Itens, objeto.Tipo);

                // Solicitamos gravar a transação
                AceitarTransacao();

                // Retornamos que deu certo
                return ret2;
            }
            else
            {
                // JIC
                RejeitarTransacao();

                // Retornamos que deu ruim
                return ret;
            }
        }

        /// <summary>
        /// Deletes a goal with its dependent rows. For each item row found, its product and
        /// supplier sub-goals go first, then the item; only after the cursor is closed does
        /// DestruirRegistro remove the goal row itself. Any exception becomes a failed Retorno with
        /// its message.
        /// </summary>
        public Retorno Destruir(Int64 codigo)
        {
			try
            {
                // Preenchemos os itens e destruímos caso tenha
                ICursor cursor = ObtenhaComando("SELECT * FROM tb_meta_vendas_item WHERE fk_meta_vendas = "+ codigo.ToString()).ObtenhaCursor();

                // The deletes run while this cursor is still being read.
                while (cursor.Proximo())
                {
                    // Destruimos os itens especifícos
                    ObtenhaComando("DELETE FROM tb_meta_vendas_produto WHERE fk_meta_vendas_item = "+cursor.ObtenhaLongo("pk_meta_vendas_item")).Execute();
                    ObtenhaComando("DELETE FROM tb_meta_vendas_fornecedor WHERE fk_meta_vendas_item = " + cursor.ObtenhaLongo("pk_meta_vendas_item")).Execute();
                    ObtenhaComando("DELETE FROM tb_meta_vendas_item WHERE pk_meta_vendas_item = " + cursor.ObtenhaLongo("pk_meta_vendas_item")).Execute();

                }

                // Destruimos o cursor
                cursor.Dispose();
                
                // Retornamos o que aconteceu
                return DestruirRegistro(codigo);
            }
            catch (Exception e)
            {
                return new Retorno(false, e.Message);
            }
        }

        /// <summary>
        /// Loads the sub-goals of item codigo from the table for its type. Each row's display name
        /// is looked up through the supplier or product mapper, so an exception in any lookup turns
        /// the whole call into an error result carrying the message.
        /// </summary>
        private RetornoConsulta<MetaVendasFornecedorProduto> ObterFornecedoresProdutos(Int64 codigo,ETipoMeta tipo)
        {
            try
            {
                // Variáveis auxilires
                MapeadorProduto mapProduto = new MapeadorProduto();
                MapeadorFornecedor mapFornecedor = new MapeadorFornecedor();

                // Variáveis auxiliares
                StringBuilder sql = new StringBuilder();

                List<MetaVendasFornecedorProduto> retorno = new List<MetaVendasFornecedorProduto>();

                // Consultamos os itens do fornecedor ou produto
                sql.Append("SELECT * FROM "+(tipo == ETipoMeta.Fornecedor ? "tb_meta_vendas_fornecedor" : "tb_meta_vendas_produto") +" WHERE fk_meta_vendas_item = "+codigo.ToString());

                ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();

                while (cursor.Proximo())
                {
                    // Instancia
                    MetaVendasFornecedorProduto i = new MetaVendasFornecedorProduto();
                    if (tipo == ETipoMeta.Fornecedor)
                    {
                        // Preenche
                        i.Codigo = cursor.ObtenhaLongo("pk_meta_vendas_fornecedor");
                        i.CodigoItem = cursor.ObtenhaLongo("fk_meta_vendas_item");
                        i.CodigoReferencia = cursor.ObtenhaString("fk_fornecedor");
                        // The supplier key is read as text and parsed to Int32 for the lookup,
                        // while the product key below is passed on as the string itself.
                        i.NomeReferencia = mapFornecedor.ObterRegistro(Int32.Parse(i.CodigoReferencia)).RazaoSocial;
                        i.Valor = cursor.ObtenhaDouble("valor");
                    }
                    else
                    {
                        // Preenche
                        i.Codigo = cursor.ObtenhaLongo("pk_meta_vendas_produto");
                        i.CodigoItem = cursor.ObtenhaLongo("fk_meta_vendas_item");
                        i.CodigoReferencia = cursor.ObtenhaString("fk_produto");
                        i.NomeReferencia = mapProduto.ObterRegistro(i.CodigoReferencia).Nome;
                        i.Valor = cursor.ObtenhaDouble("valor");
                    }

                    // Adiciona
                    retorno.Add(i);
                }

                cursor.Dispose();

                return new RetornoConsulta<MetaVendasFornecedorProduto>(retorno);
            }
            catch (Exception e)
            {
                return new RetornoConsulta<MetaVendasFornecedorProduto>(e.Message);
            }
        }

        /// <summary>
        /// Loads the items of goal codigo and fills each salesperson's name through
        /// MapeadorFuncionario. For types other than Vendedor, each item also loads its sub-goals,
        /// and the first sub-goal error is returned at once, dropping the items read so far.
        /// </summary>
        private RetornoConsulta<MetaVendasItem> ObterItens(Int64 codigo,ETipoMeta tipo)
        {
            try
            {
                // Variáveis auxiliares
                StringBuilder sql = new StringBuilder();
                List<MetaVendasItem> retorno = new List<MetaVendasItem>();
                MapeadorFuncionario mapFuncionario = new MapeadorFuncionario();

                // Consultamos os itens da meta
                sql.Append("SELECT * FROM tb_meta_vendas_item WHERE fk_meta_vendas = "+codigo.ToString());

                ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();

                while (cursor.Proximo())
                {
                    // Instancia
                    MetaVendasItem item = new MetaVendasItem();

                    // Preenche 
                    item.Codigo = cursor.ObtenhaLongo("pk_meta_vendas_item");
                    item.CodigoMetaVendas = cursor.ObtenhaLongo("fk_meta_vendas");
                    item.Vendedor.Codigo = cursor.ObtenhaLongo("fk_funcionario");
                    item.Vendedor.Nome = mapFuncionario.ObterRegistro(item.Vendedor.Codigo).Nome;
                    item.Valor = cursor.ObtenhaDouble("valor");

                    // Se for do tipo fornecedor ou produto
                    if (tipo != ETipoMeta.Vendedor) {

                        // Obtemos os itens fornecedor
                        RetornoConsulta<MetaVendasFornecedorProduto> ret = ObterFornecedoresProdutos(item.Codigo,tipo);

                        // Se der erro, retornamos erro
                        if (!ret.Retorno.Status) return new RetornoConsulta<MetaVendasItem>(ret.Retorno.Mensagem);

                        // Adicionamos na lista geral
                        item.MetasFornecedorProduto = ret.Registros;
                    }

                    // Adiciona
                    retorno.Add(item);
                }

                // Destroi o cursor
                cursor.Dispose();

                // Retorna itens
                return new RetornoConsulta<MetaVendasItem>(retorno);
            }
            catch (Exception e)
            {
                return new RetornoConsulta<MetaVendasItem>(e.Message);
            }
        }

        /// <summary>
        /// Builds a goal from the current row and then loads its items. Each goal read therefore
        /// triggers one item query, one sub-goal query per item when the type is not Vendedor, and
        /// one name lookup per loaded row.
        /// </summary>
        protected override MetaVendas PreencherDominioProblema(ICursor cursor)
        {
            // Cria a instância para retornar a meta preenchida
            MetaVendas retorno = new MetaVendas();

            // Carrega informações da meta
            retorno.Codigo = cursor.ObtenhaLongo(CampoIdentificador);
            retorno.CodigoSazonalidade = cursor.ObtenhaLongo("fk_sazonalidade_metas");
            // tipo holds the enum's integer as written by Criar and Editar; it is read back as
            // short and cast to ETipoMeta.
            retorno.Tipo = (ETipoMeta)cursor.ObtenhaShort("tipo");
            retorno.Descricao = cursor.ObtenhaString("descricao");
            retorno.Razao = cursor.ObtenhaShort("razao");

            // Preenchemos a lista dos itens
            retorno.Itens = ObterItens(retorno.Codigo,retorno.Tipo).Registros;

            // Retorna 
            return retorno;
        }
        #endregion
    }
}
