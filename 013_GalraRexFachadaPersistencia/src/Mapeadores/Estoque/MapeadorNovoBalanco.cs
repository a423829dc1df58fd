/*
 * Maps inventory counts between the tb_balanco table and Balanco objects, closes a count against
 * stock, and reads nested report data for a count. Criar and Editar build SQL fragments for the
 * base MapeadorCRUD helpers, then link unsaved count sheets through MapeadorBalancoContagem.
 * FecharBalanco runs everything in one transaction: it adjusts estoque for each counted item and
 * each zeroed item, cascades to adjustment history, address and traceability updates, and finally
 * sets the count row to status 2. The print and list methods each run a query and, for every row,
 * call the next-level query to build a tree of DTOs. Most readers catch exceptions and return
 * whatever they had collected so far; EfetuaConsultaGenerica rethrows instead.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Enumeradores;
using GalraRex.DominioProblema.Estoque;
using GalraRex.FachadaPersistencia.Mapeadores.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;

namespace GalraRex.FachadaPersistencia.Mapeadores.Estoque
{
    /// <summary>
    /// Inherits table-driven create and edit helpers from MapeadorCRUD. Every method writes its SQL
    /// as concatenated text, so quoting and number formatting are handled by hand at each call
    /// site.
    /// </summary>
    public class MapeadorNovoBalanco : MapeadorCRUD<Balanco>
    {
        public MapeadorNovoBalanco()
        {
            // Tabela feeds the FROM clause of EfetuaConsultaGenerica. The other queries in this
            // class name tb_balanco literally, so renaming the table means changing both places.
            this.Tabela = "tb_balanco";
            this.CampoIdentificador = "pk_id";
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal; for example,
        /// O'Neil becomes O''Neil. A null input returns null, and string concatenation turns "'" +
        /// null + "'" into '', an empty text literal.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Builds the INSERT column list and the value list side by side, then saves them inside a
        /// transaction. On success it stores the new key on the object and links the count sheets.
        /// Any exception rolls back and is returned as a failed Retorno rather than thrown.
        /// </summary>
        public override Retorno Criar(Balanco objeto)
        {
            Retorno retorno = new Retorno();
            var campos = new StringBuilder();
            var valores = new StringBuilder();

            // The eight columns must stay in the same order as the eight values appended below.
            // Adding a column means appending a value at the matching position.
            campos.Append("descricao, fk_responsavel, data_inicio, status, data_conclusao, zerar_produtos_nao_contados, tipo_saldo, forma_balanco ");
            valores.Append("'" + EscaparTexto(objeto.Descricao) + "', ");
            valores.Append(objeto.CodigoResponsavel.ToString() + ", ");
            // Dates are written as yyyy-MM-dd text, so any time of day is dropped. DataConclusao
            // is written at creation too, and FecharBalanco later overwrites it with the closing
            // date.
            valores.Append("'" + objeto.DataInicio.ToString("yyyy-MM-dd") + "', ");
            valores.Append(objeto.Status.ToString() + ", ");
            valores.Append("'" + objeto.DataConclusao.ToString("yyyy-MM-dd") + "', ");
            // A bool's ToString yields True or False, which is written unquoted. Status, TipoSaldo
            // and TipoBalanco are written as bare numbers.
            valores.Append(objeto.ZerarProdutos.ToString() + ", ");
            valores.Append(objeto.TipoSaldo.ToString() + ", ");
            valores.Append(objeto.TipoBalanco.ToString());

            try
            {
                IniciarTransacao();
                retorno = this.CriarRegistro(campos.ToString(), valores.ToString(), false, false);

                if (!retorno.Status)
                {
                    // A failed insert is rolled back, and the base message is kept behind a fixed
                    // prefix so the caller can show both.
                    RejeitarTransacao();   
                    retorno.Mensagem = "Não foi possível salvar o cadastro! Motivo: " + retorno.Mensagem;
                }
                else
                {
                    retorno.Mensagem = "Cadastro Salvo!";
                    // Codigo must be set before ManterVinculoContagem, because that method copies
                    // it into each count sheet as its parent key.
                    objeto.Codigo = retorno.CodigoRegistro;

                    ManterVinculoContagem(objeto);
                    // The commit runs only after the count sheets are linked. An exception raised
                    // while linking goes to the catch below and rolls back the new row.
                    AceitarTransacao();
                    // The log entry is written after the commit, so a logging failure lands in the
                    // catch after the data is already committed.
                    GravarLogSenha(new JalteTia.DominioProblema.LogSenha(DateTime.Now, "Balanço  " + objeto.Codigo + " - " + objeto.Descricao + " Aberto! ",
                                                  "Balanço de Estoque"));
                }
                return retorno;
            }
            catch (Exception ex)
            {
                RejeitarTransacao();
                retorno.Mensagem = ex.Message;
                retorno.Status = false;
                return retorno;
            }
        }

        /// <summary>
        /// Updates only the responsible user, tipo_saldo and forma_balanco. Description, dates,
        /// status and the zeroing flag are not changed here; status moves through
        /// AlterarStatusBalanco and FecharBalanco. Unlike Criar, no transaction is opened, and
        /// exceptions become a failed Retorno.
        /// </summary>
        public override Retorno Editar(Balanco objeto)
        {
            Retorno retorno = new Retorno();
            var campos = new StringBuilder();

            campos.Append(" fk_responsavel = " + objeto.CodigoResponsavel.ToString());
            campos.Append(", tipo_saldo = " + objeto.TipoSaldo.ToString());
            campos.Append(", forma_balanco = " + objeto.TipoBalanco.ToString());

            try
            {
                // The object's own Codigo selects the row. The two false flags are passed exactly
                // as in Criar.
                retorno = this.EditarRegistro(campos.ToString(), objeto.Codigo, false, false);

                if (retorno.Status)
                {
                    retorno.Mensagem = "Balanço salvo com Sucesso!";
                    // CodigoRegistro is filled with the existing key, so callers read the key the
                    // same way they do after Criar.
                    retorno.CodigoRegistro = objeto.Codigo;
                    // Only count sheets whose Codigo is still 0 are inserted. Editing again
                    // therefore does not duplicate sheets that were already saved.
                    ManterVinculoContagem(objeto);
                    GravarLogSenha(new JalteTia.DominioProblema.LogSenha(DateTime.Now, "Balanço  " + objeto.Codigo + " - " + objeto.Descricao + " Alterado! ",
                                                  "Balanço de Estoque"));
                }

                return retorno;
            }
            catch (Exception ex)
            {
                retorno.Mensagem = ex.Message;
                retorno.Status = false;
                return retorno;
            }
        }

        /// <summary>
        /// Esse método preenche um Balanco a partir de um cursor
        /// </summary>
        /// <param name="cursor">Cursor com os registros</param>
        protected override Balanco PreencherDominioProblema(ICursor cursor)
        {

            // Expects a row from tb_balanco joined with usuario, because the nome column comes
            // from that join.
            var balanco = new Balanco();
            balanco.Codigo = cursor.ObtenhaLongo("pk_id");
            balanco.Descricao = cursor.ObtenhaString("descricao");
            balanco.CodigoResponsavel = cursor.ObtenhaLongo("fk_responsavel");
            balanco.NomeResponsavel = cursor.ObtenhaString("nome");
            balanco.DataInicio = cursor.ObtenhaData("data_inicio");
            balanco.Status = cursor.ObtenhaInteiro("status");
            balanco.DataConclusao = cursor.ObtenhaData("data_conclusao");
            balanco.ZerarProdutos = cursor.ObtenhaBoleano("zerar_produtos_nao_contados");
            balanco.TipoSaldo = cursor.ObtenhaInteiro("tipo_saldo");
            balanco.TipoBalanco = cursor.ObtenhaInteiro("forma_balanco");
            // Runs one extra query per balance to load its count sheets. Filling many rows this
            // way costs one round trip each, which is why EfetuaConsultaGenerica uses
            // PreencherConsulta instead.
            balanco.Contagens = new MapeadorBalancoContagem().ObterContagensBalanco(balanco.Codigo);
            return balanco;
        }

        /// <summary>
        /// Stamps every count sheet with the balance key, but inserts only the sheets whose Codigo
        /// is 0. Sheets that already exist get the key in memory only and are not updated in the
        /// database.
        /// </summary>
        private void ManterVinculoContagem(Balanco balanco)
        {
            if (balanco.Contagens.Count > 0)
            {
                foreach (IBalancoContagem balancoContagem in balanco.Contagens)
                {
                    var conta = new MapeadorBalancoContagem();                    
                    balancoContagem.Balanco = balanco.Codigo;
                    if (balancoContagem.Codigo == 0)
                        conta.Criar(balancoContagem);
                }
            }
        }
        
        /// <summary>
        /// Returns a freshly constructed Balanco both when no row matches and when the query
        /// throws. The caller cannot tell these cases from the Retorno, only from the object's
        /// contents.
        /// </summary>
        public GalraRex.DominioProblema.Estoque.Balanco ObterBalanco(long id)
        {
            GalraRex.DominioProblema.Estoque.Balanco balanco = new GalraRex.DominioProblema.Estoque.Balanco();

            StringBuilder comandoSql = new StringBuilder();
            comandoSql.Append(" SELECT * FROM tb_balanco ");
            // Because of the inner join, a balance whose fk_responsavel has no matching
            // usuario.codigo is not found.
            comandoSql.Append(" INNER JOIN usuario ON fk_responsavel = codigo ");
            comandoSql.Append(" WHERE pk_id = " + id.ToString());

            try
            {
                var cursor = this.ObtenhaComando(comandoSql.ToString()).ObtenhaCursor();

                // Only the first row is read; pk_id identifies a single balance.
                if (cursor.ExisteProximo())
                {
                    cursor.Proximo();
                    balanco = PreencherDominioProblema(cursor);
                }
            }
            catch
            {
                return balanco;
            }
            return balanco;
        }

        /// <summary>
        /// Lists the three fields offered for generic searching, each with a label, a tb_balanco
        /// column and a data type.
        /// </summary>
        public List<GalraRex.DominioProblema.Consultas.DicionarioConsulta> ObtenhaCamposConsultaGenerica()
        {
            var campos = new List<DicionarioConsulta>();
            campos.Add(
                new DicionarioConsulta()
                {
                    Rotulo = "Código",
                    CampoDB = "pk_id",
                    TipoDado = ETipoDado.INTEIRO
                });
            campos.Add(
                new DicionarioConsulta()
                {
                    Rotulo = "Data Inicio",
                    CampoDB = "data_inicio",
                    TipoDado = ETipoDado.DATA
                });
            campos.Add(
                new DicionarioConsulta()
                {
                    Rotulo = "Descricao",
                    CampoDB = "descricao",
                    TipoDado = ETipoDado.TEXTO
                });            
            return campos;
        }

        /// <summary>
        /// Appends the filter text produced by the base ObterFiltragem after the join, then fills
        /// each row with PreencherConsulta, which does not load count sheets. Errors are rethrown
        /// wrapped in a new Exception that carries the original message.
        /// </summary>
        public List<GalraRex.DominioProblema.Estoque.Balanco> EfetuaConsultaGenerica(ConsultaGenerica parametros)
        {
            try
            {
                StringBuilder comandoSql = new StringBuilder();
                List<GalraRex.DominioProblema.Estoque.Balanco> balancos = new List<GalraRex.DominioProblema.Estoque.Balanco>();
                comandoSql.Append(" SELECT * ");
                comandoSql.Append(" FROM " + Tabela + " INNER JOIN usuario on fk_responsavel = codigo ");
                comandoSql.Append(ObterFiltragem(parametros));
                var cursor = this.ObtenhaComando(comandoSql.ToString()).ObtenhaCursor();
                while (cursor.Proximo())
                {
                    balancos.Add(
                        PreencherConsulta(cursor)
                        );
                }
                cursor.Dispose();
                return balancos;
            }
            catch (Exception ex)
            {
                throw new Exception("Falha ao obter registros! Erro:" + ex.Message);
            }
        }

        /// <summary>
        /// Closes a count in one transaction. It first updates ItensFechamento, then ItensZerados,
        /// also recording a link row for each zeroed item, and finally marks the balance closed.
        /// The first failed item rolls back every change made so far and returns that item's
        /// Retorno. If both lists are empty, it goes straight to the status update.
        /// </summary>
        public Retorno FecharBalanco(GalraRex.DominioProblema.Estoque.Balanco balanco)
        {
            Retorno retorno = new Retorno();
            IniciarTransacao();
            try
            {
                // Each item's own Retorno replaces the previous one, so a later success overwrites
                // nothing that is still needed; failures return immediately.
                foreach (BalancoFechamento item in balanco.ItensFechamento)
                {                
                    retorno = AtualizaEstoqueProduto(item);
                    if (!retorno.Status)
                    {
                        RejeitarTransacao();
                        return retorno;
                    }                
                }
                foreach (BalancoFechamento item in balanco.ItensZerados)
                {                
                    retorno = AtualizaEstoqueProduto(item);
                    if (!retorno.Status)
                    {
                        RejeitarTransacao();
                        return retorno;
                    }
                    //Mantêm vínculo entre balanço e itens gerados de saldo 0
                    ManterVinculoBalancoItensGerados(item);
                }
            }
            catch
            {
                RejeitarTransacao();
                retorno.Status = false;
                retorno.Mensagem = "Ocorreu um erro ao finalizar o Balanço!";
                return retorno;
            }
            

            StringBuilder alterarBalanco = new StringBuilder();
            // Status 2 is the value that ObterListaBalanco shows as Fechado.
            alterarBalanco.Append(" UPDATE tb_balanco SET status = 2 ");
            alterarBalanco.Append(", zerar_produtos_nao_contados = " + balanco.ZerarProdutos.ToString());
            // The closing date is always today, replacing the DataConclusao written at creation.
            alterarBalanco.Append(", data_conclusao = '" + DateTime.Today.ToString("yyyy-MM-dd") + "'");
            alterarBalanco.Append(" WHERE pk_id = " + balanco.Codigo.ToString());

            try
            {
                // Zero affected rows means no balance has this pk_id. In that case the whole
                // transaction is rolled back, including the stock updates made above.
                var linhas = this.ObtenhaComando(alterarBalanco.ToString()).Execute();
                if (linhas > 0)
                {
                    AceitarTransacao();
                    GravarLogSenha(new JalteTia.DominioProblema.LogSenha(DateTime.Now, "Balanço  " + balanco.Codigo + " - " + balanco.Descricao + " Finalizado! ",
                        "Balanço de Estoque"));
                    retorno.Mensagem = "Balanço Fechado com Sucesso!";
                }
                else
                {
                    RejeitarTransacao();
                    retorno.Mensagem = "Ocorreu um erro ao Finalizar o Balanço!";
                }


                // Status mirrors the update result. The success and failure messages were already
                // set in the branches above.
                retorno.Status = (linhas > 0);
            }
            catch
            {
                RejeitarTransacao();
                retorno.Status = false;
                retorno.Mensagem = "Ocorreu um erro ao finalizar o Balanço!";
                return retorno;
            }

            return retorno;
        }

        /// <summary>
        /// Applies the count as a relative change to the current stock, not as an absolute value.
        /// For example, a DiferencaEstoque of -2.5 formatted under a comma-decimal culture as -2,5
        /// becomes -2.5 after Replace, giving quantidade = quantidade + (-2.5). The parentheses
        /// keep the negative sign valid SQL.
        /// </summary>
        private Retorno AtualizaEstoqueProduto(BalancoFechamento item)
        {
            StringBuilder alterarProduto = new StringBuilder();
            alterarProduto.Append(" UPDATE estoque SET ");
            alterarProduto.Append(" quantidade = quantidade + (" + item.DiferencaEstoque.ToString().Replace(",", ".") + ")");
            alterarProduto.Append(" WHERE codigo_do_produto = '" + EscaparTexto(item.Codigo) + "'");

            try
            {
                int linhasAfetadas = this.ObtenhaComando(alterarProduto.ToString()).Execute();
                // Every follow-up step runs only when some estoque row matched the product code.
                // When none matched, the method returns Retorno(false), and FecharBalanco then
                // rolls back.
                if (linhasAfetadas > 0)
                {
                    GravarLogSenha(new JalteTia.DominioProblema.LogSenha(DateTime.Now, "Produto " + item.Codigo + " - " + item.Descricao + " Alterado estoque de " +
                        item.EstoqueAnterior.ToString().Replace(",", ".") + " para " + item.Saldo.ToString().Replace(",", "."),
                        "Balanço de Estoque"));
                    // A history row is written only for a nonzero difference. Address and
                    // traceability balances are still processed for items with no difference.
                    if (item.DiferencaEstoque != 0)
                        InsereConsertaEstoque(item);
                    AtualizaEstoqueEndereco(item);
                    AtualizaEstoqueRastreabilidades(item);
                    var filaEstoque = new MapeadorBalancoContagemItem();
                    // Status 1 is the item status that the print queries show as Finalizado. The
                    // same two calls release products when a count is cancelled in
                    // AlterarStatusBalanco.
                    filaEstoque.AlterarStatusItem(1,item.Codigo,item.Balanco);
                    filaEstoque.BloquearMovimentacaoProduto(0,item.Codigo);
                }
                return new Retorno(linhasAfetadas > 0);
            }
            catch(Exception ex)
            {
                // Numeric overflow is recognised by the exception text. The message then shows the
                // difference formatted with seven decimals; any other error passes its message
                // through unchanged.
                if (ex.Message.ToLower().Contains("overflow"))
                    return new Retorno(false, "A quantidade para o produto " + item.Codigo + " - " + item.Descricao + " é muito grande. Valor: " + item.DiferencaEstoque.ToString("N7") + " Impossível atualizar o estoque!");
                else
                    return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Writes one stock-adjustment history row describing the count. It returns true only when
        /// the insert affects at least one row, and false when it throws.
        /// </summary>
        private bool InsereConsertaEstoque(BalancoFechamento objeto)
        {
            Retorno retorno = new Retorno();
            var campos = new StringBuilder();
            var valores = new StringBuilder();

            campos.Append(" codigo, descricao, marca, quantidade_anterior, quantidade_atual, quantidade, ");
            campos.Append(" motivo, motivo_relatorio, data_emissao, horario, responsavel, custo, data ");

            valores.Append("'" + EscaparTexto(objeto.Codigo) + "', ");
            valores.Append("'" + EscaparTexto(objeto.Descricao) + "', ");
            valores.Append("'" + EscaparTexto(objeto.Marca) + "', ");
            valores.Append(objeto.EstoqueAnterior.ToString().Replace(",", ".") + ", ");
            // Saldo is written as a quoted literal, while the neighbouring quantities are written
            // as bare numbers.
            valores.Append("'" + objeto.Saldo.ToString().Replace(",", ".") + "', ");
            valores.Append(objeto.DiferencaEstoque.ToString().Replace(",", ".") + ", ");
            // The same fixed text fills both motivo and motivo_relatorio.
            valores.Append("'BALANÇO ESTOQUE', 'BALANÇO ESTOQUE', ");
            valores.Append("'" + DateTime.Today.ToString("yyyy-MM-dd") + "', ");
            valores.Append("'" + DateTime.Now.ToString("HH:mm:ss") + "', ");
            valores.Append(objeto.Responsavel.ToString() + ", ");
            valores.Append(objeto.Custo.ToString().Replace(",", ".") + ", ");
            // DateTime.Today has a time of 00:00:00, so data always holds midnight of today, for
            // example 2024-... 00:00:00, while horario holds the real clock time.
            valores.Append("'" + DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss") + "'");

            try
            {
                var linha = this.ObtenhaComando("INSERT INTO conserta_estoque (" + campos.ToString() + ") VALUES (" + valores.ToString() + ")").Execute();

                if (linha <= 0)
                    retorno.Mensagem = "Não foi possível salvar o cadastro! Motivo: " + retorno.Mensagem;

                return linha > 0;
            }
            catch (Exception ex)
            {
                retorno.Mensagem = ex.Message;
                retorno.Status = false;
                return retorno.Status;
            }
        }

        /// <summary>
        /// For each traceability entry, the lot balance is adjusted only when QuantidadeAlterada is
        /// nonzero, and the lot's address is set only when CodigoEnderecoEstoque is positive. The
        /// method always returns true.
        /// </summary>
        private bool AtualizaEstoqueRastreabilidades(BalancoFechamento item)
        {
            foreach (var rastreabilidade in item.Rastreabilidades)
            {
                var movimentoRastreabilidade=new MapeadorMovimentoRastreabilidade();
                //Atualiza saldo da rastreabilidade
                if(rastreabilidade.QuantidadeAlterada!=decimal.Zero)
                    movimentoRastreabilidade.AcertarRastreabilidadeBalanco(rastreabilidade.Codigo, rastreabilidade.QuantidadeBalanco, rastreabilidade.QuantidadeAlterada);

                //Atualiza endereço da rastreabilidade
                if (rastreabilidade.CodigoEnderecoEstoque > 0)
                    AtualizaEnderecoEstoqueRastreabilidade(rastreabilidade.CodigoEnderecoEstoque, rastreabilidade.Identificador);
            }
            return true;
        }

        /// <summary>
        /// Inserts an address adjustment only for addresses whose quantity changed. The method
        /// always returns true.
        /// </summary>
        private bool AtualizaEstoqueEndereco(BalancoFechamento item)
        {
            foreach (var endereco in item.Enderecos)
            {
                if (endereco.QuantidadeAlterada != 0)
                {
                    var mapeador = new MapeadorMovimentoEnderecoEstoque();
                    mapeador.InserirAcertoEndereco(endereco);                    
                }
            }
            return true;
        }

        /// <summary>
        /// Changes only the status column and logs the new status by its EStatusBalanco name.
        /// Casting a number that is not defined in the enum makes ToString print the number itself.
        /// </summary>
        public Retorno AlterarStatusBalanco(Balanco objeto)
        {
            Retorno retorno = new Retorno();
            var campos = new StringBuilder();

            campos.Append("status = " + objeto.Status.ToString());

            try
            {
                retorno = this.EditarRegistro(campos.ToString(), objeto.Codigo, false, false);



                if (retorno.Status)
                {
                    GravarLogSenha(new JalteTia.DominioProblema.LogSenha(DateTime.Now, "Balanço  " + objeto.Codigo + " - " + objeto.Descricao + " Alterado Status para "
                        + ((EStatusBalanco)objeto.Status).ToString() + "! ", "Balanço de Estoque"));
                    //Desmarca os produtos da fila caso cancelado o balanço
                    if (objeto.Status == (int)EStatusBalanco.Cancelado)
                    {
                        // Releasing products on cancel depends on the caller filling
                        // ItensFechamento. With an empty list, nothing is released.
                        foreach (var item in objeto.ItensFechamento)
                        {
                            var filaEstoque = new MapeadorBalancoContagemItem();
                            filaEstoque.AlterarStatusItem(1, item.Codigo, item.Balanco);
                            filaEstoque.BloquearMovimentacaoProduto(0, item.Codigo);
                        }
                    }
                }


                return retorno;
            }
            catch (Exception ex)
            {
                retorno.Mensagem = ex.Message;
                retorno.Status = false;
                return retorno;
            }
        }

        /// <summary>
        /// Records a zeroed item through MapeadorBalancoItensZerados. FecharBalanco calls it only
        /// after that item's stock update has succeeded.
        /// </summary>
        private void ManterVinculoBalancoItensGerados(BalancoFechamento item)
        {
            MapeadorBalancoItensZerados mapeador = new MapeadorBalancoItensZerados();
            mapeador.Criar(item);
        }

        /// <summary>
        /// Obter Itens para Impressão
        /// </summary>
        /// <param name="codigo">Código do balanço</param>
        /// <param name="endereco">Ordenar por Endereço/Lista</param>
        public List<GalraRex.DominioProblema.Estoque.dtoBalanco> ObterImpressaoBalanco(long codigo, bool endereco, int status, bool diferenca = false)
        {
            // Returns one entry per count sheet with influencia_saldo = 1. A balance with two such
            // sheets yields two entries that share the same balance code.
            var lista = new List<GalraRex.DominioProblema.Estoque.dtoBalanco>();

            StringBuilder comandoSql = new StringBuilder();
            comandoSql.Append(" select b.pk_id, b.descricao, bc.pk_id as contagem, bc.descricao as nomecontagem, data_conclusao, ");
            comandoSql.Append(" b.fk_responsavel, u.nome from tb_balanco_contagem bc ");
            comandoSql.Append(" inner join tb_balanco b on b.pk_id = bc.fk_balanco ");
            comandoSql.Append(" inner join usuario u on b.fk_responsavel = u.codigo ");
            comandoSql.Append(" where b.pk_id = " + codigo.ToString() + " and influencia_saldo = 1 ");
            try
            {
                var cursor = this.ObtenhaComando(comandoSql.ToString()).ObtenhaCursor();

                if (cursor.ExisteProximo())
                {
                    while (cursor.Proximo())
                    {
                        var item = new GalraRex.DominioProblema.Estoque.dtoBalanco();
                        item.Codigo = cursor.ObtenhaLongo("pk_id");
                        item.Descricao = cursor.ObtenhaString("descricao");
                        item.CodigoContagem = cursor.ObtenhaLongo("contagem");
                        item.DescricaoContagem = cursor.ObtenhaString("nomecontagem");
                        item.CodigoResponsavel = cursor.ObtenhaLongo("fk_responsavel");
                        item.DescricaoResponsavel = cursor.ObtenhaString("nome");
                        // Both branches are keyed by item.Codigo, which is the balance pk_id, so
                        // every entry receives the items of the whole balance. The diferenca
                        // filter applies only in list mode; status is passed to both modes.
                        if(!endereco)
                            item.Itens = ObterImpressaoItens(item.Codigo, status, diferenca);
                        else
                            item.Enderecos = ObterImpressaoBalancoEnderecoEstoque(item.Codigo, status);
                        lista.Add(item);
                    }
                }
            }
            catch
            {
                return lista;
            }
            return lista;
        }

        /// <summary>
        /// A status above 0 filters the list; 0 or less returns every balance. Because 0 means no
        /// filter, open balances (status 0) cannot be listed on their own.
        /// </summary>
        public List<GalraRex.DominioProblema.Estoque.dtoBalanco> ObterListaBalanco(int status)
        {
            var lista = new List<GalraRex.DominioProblema.Estoque.dtoBalanco>();

            StringBuilder comandoSql = new StringBuilder();

            comandoSql.Append(" select b.pk_id, b.descricao, data_inicio, data_conclusao, b.status, ");
            comandoSql.Append(" b.fk_responsavel, u.nome from tb_balanco b ");
            comandoSql.Append(" inner join usuario u on b.fk_responsavel = u.codigo ");
            if (status > 0)
                comandoSql.Append("where status = " + status.ToString());
            comandoSql.Append(" order by b.pk_id");
            try
            {
                var cursor = this.ObtenhaComando(comandoSql.ToString()).ObtenhaCursor();

                if (cursor.ExisteProximo())
                {
                    while (cursor.Proximo())
                    {
                        var item = new GalraRex.DominioProblema.Estoque.dtoBalanco();
                        item.Codigo = cursor.ObtenhaLongo("pk_id");
                        item.Descricao = cursor.ObtenhaString("descricao");
                        item.CodigoResponsavel = cursor.ObtenhaLongo("fk_responsavel");
                        item.DescricaoResponsavel = cursor.ObtenhaString("nome");
                        // Numeric statuses are translated to labels here. Any value outside 0 to 3
                        // is shown as Iniciado.
                        switch (cursor.ObtenhaInteiro("status"))
                        {
                            case 0:
                                item.Status = "Aberto";
                                break;
                            case 1:
                                item.Status = "Iniciado";
                                break;
                            case 2:
                                item.Status = "Fechado";
                                break;
                            case 3:
                                item.Status = "Cancelado";
                                break;
                            default:
                                item.Status = "Iniciado";
                                break;
                        }
                        lista.Add(item);
                    }
                }
                return lista;
            }
            catch
            {
                return lista;
            }
        }

        /// <summary>
        /// Sums counted quantities per product, prior stock, cost and item status across all sheets
        /// that affect stock. The difference is summed row by row, so each counted row subtracts
        /// estoque_anterior once. For a single row with count 10, prior stock 8 and cost 2,
        /// diferenca is 2 and valor_diferenca is 4. valorAnterior is not summed and comes from one
        /// group's prior stock times cost.
        /// </summary>
        public List<GalraRex.DominioProblema.Estoque.dtoBalancoItens> ObterImpressaoItens(long codigo, int status, bool diferenca = false)
        {
            var lista = new List<GalraRex.DominioProblema.Estoque.dtoBalancoItens>();

            StringBuilder comandoSql = new StringBuilder();
            comandoSql.Append("select codigo, prod.descricao, prod.unidade, estoque_anterior, (estoque_anterior * custo) as valorAnterior, ");
            comandoSql.Append("sum(quantidade_balanco) as quantidade_balanco, sum(quantidade_balanco - estoque_anterior) as diferenca, ");
            comandoSql.Append("sum((quantidade_balanco - estoque_anterior) * custo) as valor_diferenca, bci.status ");
            comandoSql.Append("from tb_balanco_contagem_item bci ");
            comandoSql.Append("inner join produto prod on bci.fk_produto = prod.codigo ");
            comandoSql.Append("inner join tb_balanco_contagem bc on bci.fk_contagem = bc.pk_id ");
            comandoSql.Append("where fk_balanco = " + codigo.ToString() + " AND influencia_saldo = 1 ");
            if (status > 0)
                comandoSql.Append(" and bci.status = " + status.ToString());
            // With diferenca set, rows whose counted quantity equals the prior stock are dropped
            // before grouping.
            if(diferenca)
                comandoSql.Append(" and bci.quantidade_balanco <> bci.estoque_anterior ");
            comandoSql.Append("group by codigo, prod.descricao, unidade, estoque_anterior, custo, bci.status");

            try
            {
                var cursor = this.ObtenhaComando(comandoSql.ToString()).ObtenhaCursor();

                if (cursor.ExisteProximo())
                {
                    while (cursor.Proximo())
                    {
                        var item = new GalraRex.DominioProblema.Estoque.dtoBalancoItens();
                        item.CodigoProduto = cursor.ObtenhaString("codigo");
                        item.DescricaoProduto = cursor.ObtenhaString("descricao");
                        item.Unidade = cursor.ObtenhaString("unidade");
                        item.EstoqueAnterior = cursor.ObtenhaDouble("estoque_anterior");
                        item.ValorAnterior = cursor.ObtenhaDouble("valorAnterior");
                        item.QuantidadeBalanco = cursor.ObtenhaDouble("quantidade_balanco");
                        item.Diferenca = cursor.ObtenhaDouble("diferenca");
                        item.ValorDiferenca = cursor.ObtenhaDouble("valor_diferenca");
                        switch (cursor.ObtenhaInteiro("status"))
                        {
                            case 0:
                                item.Status = "Em contagem";
                                break;
                            case 1:
                                item.Status = "Finalizado";
                                break;
                            default:
                                item.Status = "Sem Status";
                                break;
                        }
                        item.Enderecos = ObterImpressaoItensEnderecoEstoque(item.CodigoProduto, codigo);
                        // Traceability is loaded without an address filter (0) only for products
                        // that have no address rows. Products with addresses get their lots nested
                        // under each address instead.
                        if(item.Enderecos.Count==0)
                            item.Rastreabilidades = ObterImpressaoItensRastreabilidade(codigo, item.CodigoProduto, 0);
                        lista.Add(item);
                    }
                }
            }
            catch
            {
                return lista;
            }
            return lista;
        }

        /// <summary>
        /// Groups by bcie.pk_id, so the same address counted in two sheets appears as two entries.
        /// That key is kept as CodigoItem and used as the address filter for the lot query.
        /// </summary>
        public List<GalraRex.DominioProblema.Estoque.dtoBalancoItensEndEstoque> ObterImpressaoItensEnderecoEstoque(string produto, long balanco)
        {
            var lista = new List<GalraRex.DominioProblema.Estoque.dtoBalancoItensEndEstoque>();

            StringBuilder comandoSql = new StringBuilder();
            comandoSql.Append("SELECT bcie.pk_id, codigo, fk_endereco_estoque, ee.descricao, sum(bcie.quantidade) as quantidade ");
            comandoSql.Append("FROM tb_balanco_contagem_item bci ");
            comandoSql.Append("INNER JOIN produto prod ON bci.fk_produto = prod.codigo ");
            comandoSql.Append("INNER JOIN tb_balanco_contagem bc ON bci.fk_contagem = bc.pk_id ");
            comandoSql.Append("INNER JOIN tb_balanco_contagem_item_end_estoque bcie ON bcie.fk_item_contagem = bci.pk_id ");
            comandoSql.Append("INNER JOIN tb_endereco_estoque ee ON bcie.fk_endereco_estoque = ee.pk_endereco_estoque ");
            comandoSql.Append("WHERE fk_balanco = " + balanco.ToString() + " and influencia_saldo = 1 and codigo = '" + EscaparTexto(produto) + "' ");
            comandoSql.Append("GROUP BY bcie.pk_id, codigo, fk_endereco_estoque, ee.descricao ");

            try
            {
                var cursor = this.ObtenhaComando(comandoSql.ToString()).ObtenhaCursor();

                if (cursor.ExisteProximo())
                {
                    while (cursor.Proximo())
                    {
                        var endereco = new GalraRex.DominioProblema.Estoque.dtoBalancoItensEndEstoque();
                        endereco.CodigoProduto = cursor.ObtenhaString("codigo");
                        endereco.Codigo = cursor.ObtenhaLongo("fk_endereco_estoque");
                        endereco.Descricao = cursor.ObtenhaString("descricao");
                        endereco.Quantidade = cursor.ObtenhaDouble("quantidade");
                        endereco.CodigoItem=cursor.ObtenhaLongo("pk_id");

                        endereco.Rastreabilidades=ObterImpressaoItensRastreabilidade(balanco, endereco.CodigoProduto, endereco.CodigoItem);
                        
                        lista.Add(endereco);
                    }
                }
            }
            catch
            {
                return lista;
            }
            return lista;
        }
        
        /// <summary>
        /// With endereco 0, it lists every counted lot of the product in the balance. A nonzero
        /// value keeps only lots linked through eer to that address count record. Rows are not
        /// grouped, so each counted lot record is its own entry.
        /// </summary>
        public List<GalraRex.DominioProblema.Estoque.dtoBalancoItemRastreabilidade> ObterImpressaoItensRastreabilidade(long balanco, string produto, long endereco = 0)
        {
            var lista = new List<GalraRex.DominioProblema.Estoque.dtoBalancoItemRastreabilidade>();

            StringBuilder comandoSql = new StringBuilder();
            comandoSql.Append(" SELECT codigo, identificador, r.descricao, bcir.quantidade_atual, bcir.quantidade_balanco ");
            comandoSql.Append(" FROM tb_balanco_contagem_item bci ");
            comandoSql.Append(" INNER JOIN produto prod ON bci.fk_produto = prod.codigo ");
            comandoSql.Append(" INNER JOIN tb_balanco_contagem bc ON bci.fk_contagem = bc.pk_id ");
            comandoSql.Append(" INNER JOIN tb_balanco_contagem_item_rastreabilidade bcir ON bcir.fk_item_contagem = bci.pk_id ");
            comandoSql.Append(" INNER JOIN tb_rastreabilidade r on bcir.fk_rastreabilidade = r.identificador ");
            comandoSql.Append(" LEFT JOIN tb_balanco_contagem_item_endest_rast eer ON bcir.pk_id = eer.fk_contagem_rastreabilidade ");
            comandoSql.Append(" WHERE fk_balanco = " + balanco.ToString() + " and influencia_saldo = 1 and codigo = '" + EscaparTexto(produto) + "' ");
            if (endereco != 0)
                comandoSql.Append(" AND eer.fk_contagem_endestoque = " + endereco.ToString());

            try
            {
                var cursor = this.ObtenhaComando(comandoSql.ToString()).ObtenhaCursor();

                if (cursor.ExisteProximo())
                {
                    while (cursor.Proximo())
                    {
                        var rastreabilidade = new GalraRex.DominioProblema.Estoque.dtoBalancoItemRastreabilidade();
                        rastreabilidade.Identificador = cursor.ObtenhaString("identificador");
                        rastreabilidade.Descricao = cursor.ObtenhaString("descricao");
                        // The quantidade_atual column is read into QuantidadeAnterior.
                        rastreabilidade.QuantidadeAnterior = cursor.ObtenhaDouble("quantidade_atual");
                        rastreabilidade.QuantidadeBalanco = cursor.ObtenhaDouble("quantidade_balanco");
                        lista.Add(rastreabilidade);
                    }
                }
            }
            catch
            {
                return lista;
            }
            return lista;
        }

        /// <summary>
        /// Esse método preenche um GalraRex.DominioProblema.Estoque.Balanco a partir de um cursor
        /// </summary>
        /// <param name="cursor">Cursor com os registros</param>
        protected GalraRex.DominioProblema.Estoque.Balanco PreencherConsulta(ICursor cursor)
        {
            // Same mapping as PreencherDominioProblema, except that TipoBalanco and Contagens are
            // left unset, so no extra query runs per row.
            var balanco = new GalraRex.DominioProblema.Estoque.Balanco();
            balanco.Codigo = cursor.ObtenhaLongo("pk_id");
            balanco.Descricao = cursor.ObtenhaString("descricao");
            balanco.CodigoResponsavel = cursor.ObtenhaLongo("fk_responsavel");
            balanco.NomeResponsavel = cursor.ObtenhaString("nome");
            balanco.DataInicio = cursor.ObtenhaData("data_inicio");
            balanco.Status = cursor.ObtenhaInteiro("status");
            balanco.DataConclusao = cursor.ObtenhaData("data_conclusao");
            balanco.ZerarProdutos = cursor.ObtenhaBoleano("zerar_produtos_nao_contados");
            balanco.TipoSaldo = cursor.ObtenhaInteiro("tipo_saldo");
            return balanco;
        }

        /// <summary>
        /// Points a lot at a stock address. If any row already exists for the identifier, it is
        /// updated; otherwise a new row is inserted. Any exception, including those thrown by the
        /// two helpers, returns false.
        /// </summary>
        private bool AtualizaEnderecoEstoqueRastreabilidade(long endereco, string identificador)
        {
            StringBuilder existe = new StringBuilder();
            existe.Append("select * from tb_endereco_estoque_rastreabilidade ");
            existe.Append("where fk_rastreabilidade = '" + EscaparTexto(identificador) + "'");
            try
            {
                var cursor = this.ObtenhaComando(existe.ToString()).ObtenhaCursor();
                if (cursor.ExisteProximo())
                    AlterarEnderecoEstoqueRastreabilidade(endereco, identificador);
                else
                    CriarEnderecoEstoqueRastreabilidade(endereco, identificador);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts the lot and address link. Exceptions propagate to
        /// AtualizaEnderecoEstoqueRastreabilidade.
        /// </summary>
        private void CriarEnderecoEstoqueRastreabilidade(long endereco, string identificador)
        {
            StringBuilder campos = new StringBuilder();
            StringBuilder valores = new StringBuilder();
            campos.Append("fk_endereco_estoque,fk_rastreabilidade");
            valores.Append(endereco.ToString() + ",");
            valores.Append("'" + EscaparTexto(identificador) + "'");

            var linha = this.ObtenhaComando("INSERT INTO tb_endereco_estoque_rastreabilidade (" + campos.ToString() + ") VALUES (" + valores.ToString() + ")").Execute();
        }

        /// <summary>
        /// Updates every row for the identifier, so after this call all of them point at the same
        /// address.
        /// </summary>
        private void AlterarEnderecoEstoqueRastreabilidade(long endereco, string identificador)
        {
            StringBuilder campos = new StringBuilder();
            campos.Append("UPDATE tb_endereco_estoque_rastreabilidade ");
            campos.Append("SET fk_endereco_estoque = " + endereco.ToString());
            campos.Append(" WHERE fk_rastreabilidade = '" + EscaparTexto(identificador) + "'");
            var linha = this.ObtenhaComando(campos.ToString()).Execute();
        }
           
        /// <summary>
        /// Obter Itens para Impressão
        /// </summary>
        /// <param name="balanco">Código do balanço</param>
        public List<GalraRex.DominioProblema.Estoque.dtoBalancoItensEndEstoque> ObterImpressaoBalancoEnderecoEstoque(long balanco, int status)
        {
            // Totals counted quantity by address across every product in the balance, then loads
            // the product lines for each address. The status parameter is applied only to the
            // product lines, not to these address totals.
            var lista = new List<GalraRex.DominioProblema.Estoque.dtoBalancoItensEndEstoque>();

            StringBuilder comandoSql = new StringBuilder();
            comandoSql.Append("SELECT fk_endereco_estoque, ee.descricao, sum(bcie.quantidade) as quantidade ");
            comandoSql.Append("FROM tb_balanco_contagem_item bci ");
            comandoSql.Append("INNER JOIN produto prod ON bci.fk_produto = prod.codigo ");
            comandoSql.Append("INNER JOIN tb_balanco_contagem bc ON bci.fk_contagem = bc.pk_id ");
            comandoSql.Append("INNER JOIN tb_balanco_contagem_item_end_estoque bcie ON bcie.fk_item_contagem = bci.pk_id ");
            comandoSql.Append("INNER JOIN tb_endereco_estoque ee ON bcie.fk_endereco_estoque = ee.pk_endereco_estoque ");
            comandoSql.Append("WHERE fk_balanco = " + balanco.ToString() + " and influencia_saldo = 1 ");
            comandoSql.Append("GROUP BY fk_endereco_estoque, ee.descricao ");

            try
            {
                var cursor = this.ObtenhaComando(comandoSql.ToString()).ObtenhaCursor();

                if (cursor.ExisteProximo())
                {
                    while (cursor.Proximo())
                    {
                        var endereco = new GalraRex.DominioProblema.Estoque.dtoBalancoItensEndEstoque();
                        endereco.Codigo = cursor.ObtenhaLongo("fk_endereco_estoque");
                        endereco.Descricao = cursor.ObtenhaString("descricao");
                        endereco.Quantidade = cursor.ObtenhaDouble("quantidade");
                        endereco.Itens = ObterImpressaoEnderecoItens(balanco, endereco.Codigo, status);
                        lista.Add(endereco);
                    }
                }
            }
            catch
            {
                return lista;
            }
            return lista;
        }

        /// <summary>
        /// Builds the product lines for one address, reading quantidade_anterior and quantidade
        /// instead of estoque_anterior and quantidade_balanco. Grouping by bciee.pk_id gives each
        /// address count record its own line.
        /// </summary>
        public List<GalraRex.DominioProblema.Estoque.dtoBalancoItens> ObterImpressaoEnderecoItens(long codigo, long endereco, int status)
        {
            var lista = new List<GalraRex.DominioProblema.Estoque.dtoBalancoItens>();

            StringBuilder comandoSql = new StringBuilder();
            comandoSql.Append("select codigo, prod.descricao, prod.unidade, quantidade_anterior, (quantidade_anterior * custo) as valorAnterior, ");
            comandoSql.Append("sum(quantidade) as quantidade_balanco, sum(quantidade - quantidade_anterior) as diferenca, ");
            comandoSql.Append("sum((quantidade - quantidade_anterior) * custo) as valor_diferenca, bciee.pk_id as endereco, bci.status ");
            comandoSql.Append("from tb_balanco_contagem_item bci ");
            comandoSql.Append("inner join produto prod on bci.fk_produto = prod.codigo ");
            comandoSql.Append("inner join tb_balanco_contagem bc on bci.fk_contagem = bc.pk_id ");
            comandoSql.Append("inner join tb_balanco_contagem_item_end_estoque bciee on bciee.fk_item_contagem = bci.pk_id ");
            comandoSql.Append("where fk_balanco = " + codigo.ToString() + " AND influencia_saldo = 1 and fk_endereco_estoque = " + endereco.ToString());
            if (status > 0)
                comandoSql.Append(" and bci.status = " + status.ToString());
            comandoSql.Append(" group by codigo, prod.descricao, unidade, quantidade_anterior, custo, bciee.pk_id, bci.status");

            try
            {
                var cursor = this.ObtenhaComando(comandoSql.ToString()).ObtenhaCursor();

                if (cursor.ExisteProximo())
                {
                    while (cursor.Proximo())
                    {
                        var item = new GalraRex.DominioProblema.Estoque.dtoBalancoItens();
                        item.CodigoProduto = cursor.ObtenhaString("codigo");
                        item.DescricaoProduto = cursor.ObtenhaString("descricao");
                        item.Unidade = cursor.ObtenhaString("unidade");
                        item.EstoqueAnterior = cursor.ObtenhaDouble("quantidade_anterior");
                        item.ValorAnterior = cursor.ObtenhaDouble("valorAnterior");
                        item.QuantidadeBalanco = cursor.ObtenhaDouble("quantidade_balanco");
                        item.Diferenca = cursor.ObtenhaDouble("diferenca");
                        item.ValorDiferenca = cursor.ObtenhaDouble("valor_diferenca");
                        switch (cursor.ObtenhaInteiro("status"))
                        {
                            case 0:
                                item.Status = "Em contagem";
                                break;
                            case 1:
                                item.Status = "Finalizado";
                                break;
                            default:
                                item.Status = "Sem Status";
                                break;
                        }
                        // The address count record key, selected as endereco, restricts the lots
                        // to those linked to this line. A key of 0 would disable that filter.
                        item.Rastreabilidades = ObterImpressaoItensRastreabilidade(codigo, item.CodigoProduto, cursor.ObtenhaLongo("endereco"));

                        lista.Add(item);
                    }
                }
            }
            catch
            {
                return lista;
            }
            return lista;
        }
        
    }
}
