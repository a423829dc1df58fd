/*
 * Persists stock counts for a company in tb_balanco_old and their rows in the item, count and
 * barcode tables, building each SQL statement as text with single quotes doubled in free-text
 * values. Opening a count first runs the normal stock processing, then takes an id from a
 * PostgreSQL sequence, inserts the header and hands the count to the item mapper, all inside one
 * transaction. Closing reloads the items through the count object, saves it, optionally updates
 * stock, removes items flagged as not contained, writes a log, marks it Fechado and saves again
 * inside one transaction. Every statement is filtered by company code, and most also by count
 * identifier.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Estoque;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Estoque;
using GalraRex.PrototipoCriador.Criadores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Estoque;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.Persistencia;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Apresentacao.Gerenciadores;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores;
using GalraRex.PrototipoCriador.Criadores.Metadados.Logistica;
using GalraRex.PrototipoCriador.Uteis.Utilitários;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using JalteTia.Enumeradores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Estoque
{
    /// <summary>
    /// The transaction and command helpers used here (InicieTransacao, AceiteTransacao,
    /// RejeiteTransacao, ObtenhaComando) are inherited from MapeadorAbstrato; each method that
    /// opens a transaction pairs it with AceiteTransacao on success and RejeiteTransacao in its
    /// catch.
    /// </summary>
    public class MapeadorBalanco    :JalteTia.Persistencia.ConexaoBancoDados.MapeadorAbstrato,IMapeadorBalanco 
    {
        /// <summary>
        /// Required override of the base class; this mapper initializes nothing here.
        /// </summary>
        protected override  void iniciar()
        {

        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. d'agua
        /// becomes d''agua; a null value stays null, which concatenation turns into empty text
        /// between the quotes.
        /// </summary>
        private static string EscapeTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Takes a new id, stamps it on balanco, inserts the header and asks the item mapper to
        /// create its rows. It returns 0 without any insert when the sequence yields no row;
        /// otherwise it returns the new id. The sequence is read before InicieTransacao, so that
        /// value is used up even if the insert is rolled back.
        /// </summary>
        public long AbreBalanco(IBalancoEstoque balanco)
        {
            ProxyControlador.AtualzeMensagem("Atualizando itens abertura balanço");
            StringBuilder query = new StringBuilder();
            long idbalanco = ObtenhaProximoId();
            if (idbalanco == 0)
                return 0;
            // Set before the insert is built because both the VALUES list and
            // IniciaProdutosBalanco read balanco.Identificador.
            balanco.Identificador = idbalanco;
            query.Append(" INSERT INTO tb_balanco_old (fk_empresa,pk_balanco,observacoes,data_inicial,data_final,");
            query.Append("situacao,descricao,atualiza_estoque) ");
            query.Append(" VALUES (");
            // The values must follow the column order above: company code, new id, then the quoted
            // observation.
            query.Append(balanco.Empresa.Codigo.ToString()+","+balanco.Identificador.ToString() + ",'" + EscapeTexto(balanco.Observacao) + "',");
            query.Append(JalteTia.Persistencia.UtilitarioConstrucaoConsulta.FormatarComoData(balanco.DataInicial) + ",");
            query.Append(JalteTia.Persistencia.UtilitarioConstrucaoConsulta.FormatarComoData(balanco.DataFinal) + ",'");
            // situacao is written as the status Id inside quotes, followed by the quoted, escaped
            // description.
            query.Append(((object)balanco.Situacao.Id)?.ToString() + "','"+EscapeTexto(balanco.Descricao)+"',");
            // bool.ToString gives True or False, which PostgreSQL accepts as unquoted boolean
            // literals.
            query.Append(balanco.AtualizaEstoque.ToString()+");");

            InicieTransacao();

            try
            {
                using (IComando comando = ObtenhaComando(query.ToString()))
                {
                    // Item rows are created only when the insert reports at least one affected
                    // row; with zero rows the id is still committed and returned.
                    if (comando.Execute() > 0)
                    {
                        IMapeadorItemBalanco mapitem = CriadorMapeadorEstoque.CrieMapeadorItemBalanco();
                        // An exception thrown here reaches the catch below, which rolls back this
                        // mapper's transaction and rethrows.
                        mapitem.IniciaProdutosBalanco(balanco);
                    }
                }
            }
            catch (Exception e)
            {
                this.RejeiteTransacao();
                throw;
            }
            // Commit happens only after the using block has disposed the command and no exception
            // was raised.
            this.AceiteTransacao();

            return balanco.Identificador;
        }

        /// <summary>
        /// Reads the next value of tb_balanco_pk_balanco_seq. If the cursor yields no row it
        /// returns 0, which AbreBalanco treats as failure.
        /// </summary>
        private long ObtenhaProximoId()
        {
            string query = "SELECT NEXTVAL('tb_balanco_pk_balanco_seq') as proximo_id";
            ICursor cursor = ObtenhaComando(query).ObtenhaCursor(500);
            try
            {
                if (cursor.Proximo())
                {
                    return cursor.ObtenhaInteiro("proximo_id");
                }
            }
            catch (System.Exception e)
            {
                throw;
            }
            return 0;
        }

        /// <summary>
        /// Stock processing must finish before the count is opened. The id returned by AbreBalanco
        /// is dropped, so callers read it from balanco.Identificador, which is set only when the id
        /// is nonzero.
        /// </summary>
        public void NovoBalanco(IBalancoEstoque balanco)
        {
            IniciaProcessamentoEstoque(balanco);
            AbreBalanco(balanco);
        }

      
        /// <summary>
        /// Existence check: the loop returns true on its first row. Only the company is used from
        /// balanco, so any open count of that company makes this true, including balanco itself.
        /// </summary>
        public bool VerificaBalancoAberto(IBalancoEstoque balanco)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" SELECT pk_balanco FROM tb_balanco_old WHERE ");
            sb.Append(" fk_empresa = " + balanco.Empresa.Codigo.ToString());
            sb.Append(" and situacao = '"+((object)EBalancoStatus.Aberto.Id)?.ToString()+"'");
            ICursor cursor = ObtenhaComando(sb.ToString()).ObtenhaCursor(500);
            using (cursor)
            {
                while (cursor.Proximo())
                {
                   return true;
                }
                return false;
            }
                      
        }

        /// <summary>
        /// Runs normal stock processing for the count's company over a range that starts and ends
        /// at the current time, with inventory-based processing off, budget entity reading on and
        /// the general filter. The Empresa created by CrieEmpresa is replaced on the next line by
        /// balanco.Empresa. It returns true whenever it completes; exceptions propagate to
        /// NovoBalanco.
        /// </summary>
        private bool IniciaProcessamentoEstoque(IBalancoEstoque balanco)
        {
            DtoProcessamentoEstoque dtoprocesso = new DtoProcessamentoEstoque();
            dtoprocesso.DataInicial = DateTime.Now;
            dtoprocesso.DataFinal = DateTime.Now;
            dtoprocesso.Empresa = CriadorConceitosEmpresa.CrieEmpresa();
            dtoprocesso.Empresa = balanco.Empresa;
            dtoprocesso.ProcessamentoPeloInventario = false;
            dtoprocesso.LerEntidadeOrcamento = true;
            dtoprocesso.TipoSelecao = EFiltrosPesquisa.Geral;
            // The cast through object assumes the created mapper derives from MapeadorAbstrato and
            // would throw InvalidCastException otherwise. Sharing ProxyControlador routes that
            // mapper's messages to the same controller.
            IMapeadorProcessamentoEstoque mapeadorestoque = MapeadorProcessEstoque();
            ((MapeadorAbstrato)(object)mapeadorestoque).ProxyControlador = this.ProxyControlador;
            mapeadorestoque.ProcessaEstoqueNormal(dtoprocesso);
            return true;
        }

        private static IMapeadorProcessamentoEstoque MapeadorProcessEstoque()
        {
            return CriadorMapeadorEstoque.CrieMapeadorProcessamentoEstoque();
        }

        /// <summary>
        /// Deletes the whole count, children before parents: count entries of its items, barcode
        /// rows of its counts, the counts, the items and then the header. Each subquery reads rows
        /// that a later step deletes, so reordering would leave child rows behind. Any failure
        /// rolls back the transaction and rethrows.
        /// </summary>
        public void ExcluirBalanco(IBalancoEstoque balanco)
        {
            try
            {
                this.InicieTransacao();
                StringBuilder sb = new StringBuilder();
                // Count entries are found through the (company, item id) pairs of this count's
                // items, so this must run before tb_item_balanco is cleared.
                sb.Append("DELETE FROM tb_item_contagem_balanco WHERE (fk_empresa,fk_itembalanco) IN");
                sb.Append("    (SELECT fk_empresa,pk_itembalanco FROM tb_item_balanco");
                sb.Append("    WHERE fk_empresa  = "+balanco.Empresa.Codigo.ToString());
                sb.Append("    and fk_balanco = "+balanco.Identificador.ToString()+")");

                using (IComando comando = ObtenhaComando(sb.ToString()))
                {
                    comando.Execute();
                }
               
                //Exclui o código de barras
                sb = new StringBuilder();
                // Barcode rows are matched by count id through tb_contagem_balanco, whose company
                // column is pk_empresa. This runs before the counts themselves are deleted.
                sb.Append("DELETE FROM tb_item_contagem_codigobarras WHERE (fk_empresa,fk_contagembalanco) IN ");
                sb.Append("    (SELECT pk_empresa,pk_contagem_balanco FROM tb_contagem_balanco WHERE ");
                sb.Append("    pk_empresa = " +
                balanco.Empresa.Codigo.ToString() + " and ");
                sb.Append("    fk_balanco = " +
                balanco.Identificador.ToString() + ")");
                using (IComando comando = ObtenhaComando(sb.ToString()))
                {
                    comando.Execute();
                }

                //Exclui os itens, contagem, itens_contagem e balanco
                sb = new StringBuilder();
                // Counts are removed only after the entries and barcode rows that were looked up
                // through them.
                sb.Append("DELETE FROM tb_contagem_balanco WHERE pk_empresa = " +
                balanco.Empresa.Codigo.ToString() + " and ");
                sb.Append("fk_balanco = " +
                balanco.Identificador.ToString());
                using (IComando comando = ObtenhaComando(sb.ToString()))
                {
                    comando.Execute();
                }

                sb = new StringBuilder();
                // Items go after the count entries that were selected through them.
                sb.Append("DELETE FROM tb_item_balanco WHERE fk_empresa = " +
                balanco.Empresa.Codigo.ToString() + " and ");
                sb.Append("fk_balanco = " +
                balanco.Identificador.ToString());

                using (IComando comando = ObtenhaComando(sb.ToString()))
                {
                    comando.Execute();
                }

                sb = new StringBuilder();
                // The header row is deleted last, after everything that is filtered by its id.
                sb.Append("DELETE FROM tb_balanco_old WHERE fk_empresa = " +
                balanco.Empresa.Codigo.ToString() + " and ");
                sb.Append("pk_balanco = " +
                 balanco.Identificador.ToString());
                using (IComando comando = ObtenhaComando(sb.ToString()))
                {
                    comando.Execute();
                }
                

                this.AceiteTransacao();
            }
            catch (Exception e)
            {
                this.RejeiteTransacao();
                throw;
            }
        }

        /// <summary>
        /// Returns true without touching the database when Alterado is false; Alterado is not reset
        /// after saving.
        /// </summary>
        public bool  SalvarBalanco(IBalancoEstoque balanco)
        {
            if (balanco.Alterado)
                return PersisteDadosBalanco(balanco);

            return true;
        }

        /// <summary>
        /// Updates observation, end date, status and stock flag; data_inicial and descricao are
        /// left unchanged. It then saves the items when there are any. Any exception is swallowed
        /// and reported as false. No transaction is opened here, so the caller's transaction, if
        /// any, covers it.
        /// </summary>
        private bool PersisteDadosBalanco(IBalancoEstoque balanco)
        {
            try
            {
                ProxyControlador.AtualzeMensagem("Salvando balanço...");
                StringBuilder sb = new StringBuilder();
                sb.Append(" UPDATE tb_balanco_old SET ");
                sb.Append(" observacoes = '" + EscapeTexto(balanco.Observacao) + "',");
                sb.Append(" data_final = " +JalteTia.Persistencia.UtilitarioConstrucaoConsulta.FormatarComoData(balanco.DataFinal) + ",");
                sb.Append(" situacao = '" + ((object)balanco.Situacao.Id)?.ToString() + "',");
                sb.Append(" atualiza_estoque = "+balanco.AtualizaEstoque.ToString());
                sb.Append(" WHERE pk_balanco = " + balanco.Identificador.ToString()+" and ");
                sb.Append(" fk_empresa = " + balanco.Empresa.Codigo.ToString());
                using (IComando comando = ObtenhaComando(sb.ToString()))
                {
                    comando.Execute();
                }
                // With a null or empty item list only the header is updated, and the result is
                // still true.
                if (balanco.ItensBalanco == null)
                    return true;
                if (balanco.ItensBalanco.Count == 0)
                    return true;
                IMapeadorItemBalanco mit = CriadorMapeadorEstoque.CrieMapeadorItemBalanco();
                ((MapeadorAbstrato)(object)mit).ProxyControlador = this.ProxyControlador;
                mit.SalvarItemBalanco(balanco.ItensBalanco);
                return true;
            }
            catch 
            {
                return false;
            }
        }

        /// <summary>
        /// Writes observation, end date and situacao from balanco's current values. It does not set
        /// the status itself, so the caller must set Situacao first. No transaction is opened here.
        /// </summary>
        public void ReabrirBalanco(IBalancoEstoque balanco)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" UPDATE tb_balanco_old SET ");
            sb.Append("observacoes = '" + EscapeTexto(balanco.Observacao) + "',data_final = " +
                JalteTia.Persistencia.UtilitarioConstrucaoConsulta.FormatarComoData(balanco.DataFinal));
            sb.Append(",situacao = '"+((object)balanco.Situacao)?.ToString()+"'");
            sb.Append(" WHERE pk_balanco = " + balanco.Identificador.ToString()+" and ");
            sb.Append("fk_empresa = " + balanco.Empresa.Codigo.ToString());
            ObtenhaComando(sb.ToString()).Execute(true);            
        }

        /// <summary>
        /// Loads the company's counts, newest id first, as new objects, and returns an empty list
        /// when nothing matches.
        /// </summary>
        public IList<IBalancoEstoque> ObtemListaBalanco(IBalancoEstoque balancoest)
        {
            List<IBalancoEstoque> balancos = new List<IBalancoEstoque>();
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT (BL.pk_balanco) as balanco,fk_empresa, observacoes,descricao,data_final,data_inicial,situacao,atualiza_estoque ");
            sb.Append("FROM tb_balanco_old BL ");
            sb.Append("WHERE BL.fk_empresa = " + balancoest.Empresa.Codigo.ToString());
            // Identificador 0 lists every count of the company; 42 restricts the result to count
            // 42.
            sb.Append(balancoest.Identificador > 0 ? " and pk_balanco = " + balancoest.Identificador.ToString() : "");
            sb.Append(" ORDER BY pk_balanco DESC");
            ICursor cursor = ObtenhaComando(sb.ToString()).ObtenhaCursor();
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    IBalancoEstoque b = CriadorConceitosLogistica.CrieBalancoEstoque();
                    b.Empresa = CriadorConceitosEmpresa.CrieEmpresa();
                    b.Empresa.Codigo = cursor.ObtenhaLongo("fk_empresa");
                    b.Identificador = cursor.ObtenhaLongo("balanco");
                    b.Observacao = cursor.ObtenhaString("observacoes");
                    b.Descricao = cursor.ObtenhaString("descricao");
                    b.DataFinal = cursor.ObtenhaData("data_final");
                    b.DataInicial = cursor.ObtenhaData("data_inicial");
                    // The stored integer status is mapped back to its EBalancoStatus item through
                    // ObtenhaItem.
                    b.Situacao = JalteTia.Enumeradores.EnumeradorAbstrato<GalraRex.PrototipoCriador.Uteis.Enumeradores.EBalancoStatus>.ObtenhaItem(cursor.ObtenhaInteiro("situacao"));
                    b.AtualizaEstoque = cursor.ObtenhaBoleano("atualiza_estoque");
                    balancos.Add(b);
                }
            }
            return balancos;
        }

        /// <summary>
        /// Registers eight search fields (group, product name, brand, supplier, manufacturer, group
        /// code, product code, barcode) with positions 0 to 7 and returns PesquisaDinamica's list.
        /// </summary>
        public IList<MetaDadosPesquisa> PreencheDadosPesquisa()
        {
            IList<MetaDadosPesquisa> listamd = null;
            PesquisaDinamica.Adicione("Nome Grupo", "GP.nome", "grupo", ETipoDado.String, 0);
            PesquisaDinamica.Adicione("Nome Produto", "PD.descricao", "produto", ETipoDado.String, 1);
            PesquisaDinamica.Adicione("Marca", "PD.marca", "produto", ETipoDado.String, 2);
            PesquisaDinamica.Adicione("Nome Fornecedor", "FO.razao_social", "fornecedor", ETipoDado.String, 3);
            PesquisaDinamica.Adicione("Nome Fabricante", "FA.nome_fabricante", "cadastro_fabricante", ETipoDado.String, 4);
            PesquisaDinamica.Adicione("Código Grupo", "GP.codigo", "grupo", ETipoDado.String, 5);
            PesquisaDinamica.Adicione("Código Produto", "PD.codigo", "produto", ETipoDado.String , 6);
            PesquisaDinamica.Adicione("Código de Barras", "CB.codigo_barras", "codigo_barras", ETipoDado.String, 7);

            listamd = PesquisaDinamica.Listadadospesquisa;
            return listamd;
        }

        /// <summary>
        /// Closes the count. Every failure is caught: the transaction is rolled back, an error
        /// message is published and false is returned, so no exception escapes. The first
        /// SalvarBalanco runs before InicieTransacao.
        /// </summary>
        public bool FecharBalanco(IBalancoEstoque balanco)
        {
            try
            {
                IList<MetaDadosPesquisa> listamd = PreencheDadosPesquisa();
                // Index 1 is expected to hold the "Nome Produto" entry registered with position 1.
                MetaDadosPesquisa mdq = listamd[1];
                mdq.criteriopesquisa = ECriterioPesquisa.Contem;
                mdq.ValordaPesquisa = "";
                balanco.CarregarItensBalanco(mdq, true);
                // An empty item list only publishes a warning; closing continues.
                if (balanco.ItensBalanco.Count == 0)
                    GerenciadorMensagem.Instancia.PubliqueMensagem("Aviso!", "Não há itens para fechamento do inventário!", EnumeradorTipoMensagem.ADVERTENCIA);
                if (!SalvarBalanco(balanco))
                {
                    throw new Exception("Ocorreu um erro ao tentar salvar o balanço!");
                }
                this.InicieTransacao();
                
                // Stock is updated only when the count's AtualizaEstoque flag is set.
                if (balanco.AtualizaEstoque)
                {
                    IMapeadorEstoque mest = CriadorMapeadorEstoque.CrieMapeadorEstoque();
                    ((MapeadorAbstrato)(object)mest).ProxyControlador = this.ProxyControlador;

                    if (!mest.AtualizaEstoqueProcessado(balanco))
                    {
                        throw new Exception("Ocorreu um erro ao tentar atualizar o estoque!");
                    }
                }
                if (!ExcluirItensNaoContidonoBalanco(balanco))
                {
                    throw new Exception("Ocorreu um erro ao excluir os itens não contidos no balanço!");
                }
                //Grava o Log
                CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Acerto de estoque por arquivo importado pelo coletor", "Balanco Estoque");

                // Alterado is forced to true so that the second SalvarBalanco really writes the
                // Fechado status and the current end date.
                balanco.Alterado = true;
                balanco.Situacao = EBalancoStatus.Fechado;
                balanco.DataFinal = DateTime.Now;
                if (!SalvarBalanco(balanco))
                {
                    throw new Exception("Ocorreu um erro ao tentar salvar o balanço!");
                }

                this.AceiteTransacao();
                return true;

            }
            catch (Exception e)
            {
                this.RejeiteTransacao();
                GerenciadorMensagem.Instancia.PubliqueMensagem("Erro!", e.Message, EnumeradorTipoMensagem.FALHA);
                return false;
            }


        }

        /// <summary>
        /// Removes items marked contidonobalanco = false, together with their count entries and
        /// barcode rows, deleting the children first. It opens no transaction: any exception
        /// returns false, and FecharBalanco turns that into a rollback.
        /// </summary>
        private bool ExcluirItensNaoContidonoBalanco(IBalancoEstoque balanco)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("DELETE FROM tb_item_contagem_balanco WHERE (fk_empresa,fk_itembalanco) IN");
                sb.Append("    (SELECT fk_empresa,pk_itembalanco FROM tb_item_balanco");
                sb.Append("    WHERE fk_empresa  = " +
                balanco.Empresa.Codigo.ToString());
                sb.Append("    and fk_balanco = " +
                balanco.Identificador.ToString());
                sb.Append("    and contidonobalanco = false)");

                using (IComando comando = ObtenhaComando(sb.ToString()))
                {
                    comando.Execute();
                }

                //Exclui o código de barras
                sb = new StringBuilder();
                // These barcode rows are matched by item id (fk_itembalanco), whereas
                // ExcluirBalanco matches them by count id.
                sb.Append("DELETE FROM tb_item_contagem_codigobarras WHERE (fk_empresa,fk_itembalanco) IN ");
                sb.Append("    (SELECT fk_empresa,pk_itembalanco FROM tb_item_balanco WHERE ");
                sb.Append("    fk_empresa = " +
                balanco.Empresa.Codigo.ToString());
                sb.Append("    and fk_balanco = " +
                balanco.Identificador.ToString());
                sb.Append("    and contidonobalanco = false)");

                using (IComando comando = ObtenhaComando(sb.ToString()))
                {
                    comando.Execute();
                }
                sb = new StringBuilder();
                // The items go last, because both subqueries above select through these rows.
                sb.Append("DELETE FROM tb_item_balanco WHERE fk_empresa = " +
                balanco.Empresa.Codigo.ToString() + " and ");
                sb.Append(" fk_balanco = " +
                balanco.Identificador.ToString());
                sb.Append(" and contidonobalanco = false");

                using (IComando comando = ObtenhaComando(sb.ToString()))
                {
                    comando.Execute(50000);
                }

            }
            catch
            {
                return false;
            }

            return true;            
        }
    }
}
