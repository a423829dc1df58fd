/*
 * Reads and writes the mobile configuration table, one row per company (fk_empresa), by building
 * SQL text and passing it to the inherited MapeadorCRUD helpers. Criar and Editar turn a
 * Configuracao into column lists. PreencherDominioProblema turns the current cursor row back into
 * a Configuracao, and each lookup method reuses it. The lookups open a cursor, read at most one
 * row and dispose the cursor on both paths. Editar refreshes data_alteracao on each save.
 * ObterConfiguracaoPadrao and HouveAlteracoesDadosConfiguracao depend on that column.
 */
using System.Linq;
using System.Text;
using ForcaDeVendas.DominioProblema.Mobilidade;
using ForcaDeVendas.FachadaPersistencia.Mapeadores.Recursos;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;
using ForcaDeVendas.DominioProblema.Entidades;

namespace ForcaDeVendas.FachadaPersistencia.Mapeadores.Cadastros
{
    public class MapeadorConfiguracao : MapeadorCRUD<Configuracao>
    {
        /// <summary>
        /// Tabela and CampoIdentificador feed the inherited helpers and the SELECT text built in
        /// this class, so they must be set before any other call.
        /// </summary>
        public MapeadorConfiguracao()
        {
            Tabela = "tb_configuracao_mbl";
            CampoIdentificador = "pk_configuracao_mbl";
        }

        public override Retorno Criar(Configuracao objeto)
        {
            // The column names and the appended values are matched by position: 16 names here and
            // 16 Append calls below. Adding or moving a column means changing both in the same
            // order.
            var campos = "fk_empresa,intervalo_sincronizacao,data_criacao,data_alteracao,intervalo_movimentacao,exportacao_automatica,duplicar_itens,utiliza_lista_preco,utiliza_endereco_estoque,importar_direto_faturamento,estoque_negativo,permitir_vendas_consumidor_final,atualiza_estoque_automatico,produto_com_estoque,periodo_movimentacoes,utilizar_varios_usuarios";
            var valores = new StringBuilder();
            // The output is one comma-joined literal list. For example, CodigoEmpresa 5 and
            // IntervaloSincronizacao 30 start it as
            // "5,30,current_timestamp,current_timestamp,...".
            valores.Append(objeto.CodigoEmpresa + ",");
            valores.Append(objeto.IntervaloSincronizacao + ",");
            // Both data_criacao and data_alteracao take the database clock, not a value from the
            // object, so a new row counts as just altered.
            valores.Append("current_timestamp,");
            valores.Append("current_timestamp,");
            valores.Append(objeto.IntervaloMovimentacao + ",");
            valores.Append(objeto.ExportacaoAutomatica + ",");
            // DuplicarItens is written as 1 or 0 explicitly. PreencherDominioProblema reads it
            // back with ObtenhaInteiro.
            valores.Append((objeto.DuplicarItens ? 1 : 0) + ",");
            valores.Append(objeto.UtilizaListaPreco + ",");
            valores.Append(objeto.UtilizaEnderecoEstoque + ",");
            valores.Append(objeto.ImportarDiretoParaFaturamento + ",");
            valores.Append(objeto.EstoqueNegativo + ",");
            valores.Append(objeto.PermitirVendasConsumidorFinal + ",");
            valores.Append(objeto.AtualizaEstoqueAutomatico + ",");
            valores.Append(objeto.ProdutoComEstoque + ",");
            valores.Append(objeto.PeriodoMovimentacoes + ",");
            // The last value has no trailing comma, which closes the list.
            valores.Append(objeto.UtilizarVariosUsuarios);
            return CriarRegistro(campos, valores.ToString());
        }

        /// <summary>
        /// Builds the SET list for EditarRegistro. data_criacao is left out, so it keeps its insert
        /// time, while data_alteracao moves to the current timestamp on every edit.
        /// </summary>
        public override Retorno Editar(Configuracao objeto)
        {
            var campos = new StringBuilder();
            campos.Append("fk_empresa = " + objeto.CodigoEmpresa + ", ");
            campos.Append("intervalo_sincronizacao = " + objeto.IntervaloSincronizacao + ", ");
            campos.Append("intervalo_movimentacao = " + objeto.IntervaloMovimentacao + ", ");
            campos.Append("data_alteracao = current_timestamp,");
            campos.Append("exportacao_automatica = " + objeto.ExportacaoAutomatica + ", ");
            campos.Append("duplicar_itens = " + (objeto.DuplicarItens ? 1 : 0) + ",");
            campos.Append("utiliza_lista_preco = " + objeto.UtilizaListaPreco + ",");
            campos.Append("utiliza_endereco_estoque = " + objeto.UtilizaEnderecoEstoque + ",");
            campos.Append("importar_direto_faturamento = " + objeto.ImportarDiretoParaFaturamento + ",");
            campos.Append("estoque_negativo = " + objeto.EstoqueNegativo + ",");
            campos.Append("permitir_vendas_consumidor_final = " + objeto.PermitirVendasConsumidorFinal + ",");
            campos.Append("atualiza_estoque_automatico = " + objeto.AtualizaEstoqueAutomatico + ",");
            campos.Append("produto_com_estoque = " + objeto.ProdutoComEstoque + ",");
            campos.Append("periodo_movimentacoes = " + objeto.PeriodoMovimentacoes + ",");
            campos.Append("utilizar_varios_usuarios = " + objeto.UtilizarVariosUsuarios);
            // The row is chosen by objeto.Codigo, so Codigo must hold the key of an existing row.
            return EditarRegistro(campos.ToString(), objeto.Codigo);
        }

        /// <summary>
        /// Maps the row the cursor is on. Callers invoke it only after Proximo() returned true.
        /// </summary>
        protected override Configuracao PreencherDominioProblema(ICursor cursor)
        {
            var configuracao = new Configuracao();
            configuracao.Codigo = cursor.ObtenhaLongo(CampoIdentificador);
            configuracao.CodigoEmpresa = cursor.ObtenhaLongo("fk_empresa");
            // The two dates are read into the DateTime-typed properties.
            configuracao.DataCriacaoDateTime = cursor.ObtenhaData("data_criacao");
            configuracao.DataAlteracaoDateTime = cursor.ObtenhaData("data_alteracao");
            configuracao.IntervaloSincronizacao = cursor.ObtenhaInteiro("intervalo_sincronizacao");
            configuracao.IntervaloMovimentacao = cursor.ObtenhaInteiro("intervalo_movimentacao");
            configuracao.ExportacaoAutomatica = cursor.ObtenhaBoleano("exportacao_automatica");
            // Only a stored 1 gives true. 0 or any other integer gives false.
            configuracao.DuplicarItens = (cursor.ObtenhaInteiro("duplicar_itens") == 1 ? true : false);
            configuracao.UtilizaListaPreco = cursor.ObtenhaBoleano("utiliza_lista_preco");
            configuracao.UtilizaEnderecoEstoque = cursor.ObtenhaBoleano("utiliza_endereco_estoque");
            configuracao.ImportarDiretoParaFaturamento = cursor.ObtenhaBoleano("importar_direto_faturamento");
            configuracao.EstoqueNegativo = cursor.ObtenhaBoleano("estoque_negativo");
            configuracao.PermitirVendasConsumidorFinal = cursor.ObtenhaBoleano("permitir_vendas_consumidor_final");
            configuracao.AtualizaEstoqueAutomatico = cursor.ObtenhaBoleano("atualiza_estoque_automatico");
            configuracao.ProdutoComEstoque = cursor.ObtenhaBoleano("produto_com_estoque");
            configuracao.PeriodoMovimentacoes = cursor.ObtenhaInteiro("periodo_movimentacoes");
            configuracao.UtilizarVariosUsuarios = cursor.ObtenhaBoleano("utilizar_varios_usuarios");
            return configuracao;
        }

        /// <summary>
        /// Returns the first row for the company, or null when there is none. The query has no
        /// ORDER BY, so if several rows share fk_empresa, the database decides which one comes
        /// first.
        /// </summary>
        public Configuracao ObterConfiguracaoPorEmpresa(long codigo)
        {
            // The code is concatenated straight into the WHERE clause as a number.
            var cursor = ObtenhaComando("SELECT * FROM " + Tabela + " WHERE fk_empresa = " + codigo).ObtenhaCursor();
            if (cursor.Proximo())
            {
                Configuracao config = PreencherDominioProblema(cursor);
                cursor.Dispose();
                return config;
            }
            cursor.Dispose();
            return null;
        }

        /// <summary>
        /// Picks the most recently edited configuration among rows with fk_empresa &gt; 0. With
        /// rows edited at 10:00 and 11:00, the 11:00 row is returned. Returns null when no such row
        /// exists.
        /// </summary>
        public Configuracao ObterConfiguracaoPadrao()
        {
            var cursor = ObtenhaComando("SELECT * FROM " + Tabela + " WHERE fk_empresa > 0 ORDER BY data_alteracao DESC LIMIT 1").ObtenhaCursor();
            if (cursor.Proximo())
            {
                Configuracao config = PreencherDominioProblema(cursor);
                cursor.Dispose();
                return config;
            }
            cursor.Dispose();
            return null;
        }

        /// <summary>
        /// Same lookup as ObterConfiguracaoPorEmpresa, then overlays the seller's own flags and the
        /// price-list binding onto the company configuration. Returns null when the company has no
        /// row, and then the seller is never queried.
        /// </summary>
        public Configuracao ObterConfiguracaoPorEmpresaEDefinicaoVendedor(long codigoEmpresa, long codigoVendedor)
        {
            var cursor = ObtenhaComando("SELECT * FROM " + Tabela + " WHERE fk_empresa = " + codigoEmpresa).ObtenhaCursor();
            if (cursor.Proximo())
            {
                Configuracao config = PreencherDominioProblema(cursor);
                // The cursor is disposed before the other mappers run their own queries.
                cursor.Dispose();
                MapeadorDefinicaoVendedor mapeador = new MapeadorDefinicaoVendedor();
                // The seller's parameters come from MapeadorDefinicaoVendedor and replace the
                // matching properties of the company configuration.
                DefinicaoVendedor defVendedor = mapeador.ObtenhaParametrosDoVendedor(codigoVendedor);
                config.VisualizaPrecoCusto = defVendedor.VisualizaPrecoCusto;
                config.UtilizaEstoque = defVendedor.UtilizaEstoque;
                config.VisualizaPrecoCusto = defVendedor.VisualizaPrecoCusto;
                config.VisualizaTitulosPendentes = defVendedor.VisualizaTitulosPendentes;
                config.UtilizaLimiteInferiorPreco = defVendedor.UtilizaLimiteInferiorPreco;
                // UtilizaListaPrecoEnderecoEstoque is asked of MapeadorFonteDados by company code,
                // not read from this table.
                config.UtilizaListaPrecoEnderecoEstoque = new MapeadorFonteDados().UtilizaListaPrecoVinculadaEnderecoEstoque(codigoEmpresa);
                return config;
            }
            cursor.Dispose();
            return null;
        }

        /// <summary>
        /// Reports whether any configuration row was altered after the timestamp stored in
        /// tb_dados_sincronizacao_mbl for tipo_sincronizacao = 4. The objeto argument does not
        /// enter the query.
        /// </summary>
        public bool HouveAlteracoesDadosConfiguracao(Empresa objeto)
        {
            StringBuilder sql = new StringBuilder();
            // The comparison happens in SQL and returns one boolean column. If the subquery finds
            // no row, its NULL matches nothing, COUNT is 0 and the result is false.
            sql.Append("SELECT (COUNT(pk_configuracao_mbl) > 0) as resultado ")
                .Append(" FROM tb_configuracao_mbl ")
                .Append(" WHERE data_alteracao > ")
                .Append(" (SELECT data_hora_sincronizacao FROM  tb_dados_sincronizacao_mbl WHERE tipo_sincronizacao = 4)");
            var cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();
            if (cursor.Proximo())
            {
                bool resultado = cursor.ObtenhaBoleano("resultado");
                cursor.Dispose();
                return resultado;
            }
            cursor.Dispose();
            // If no row comes back at all, the answer is false.
            return false;
        }

    }
}
