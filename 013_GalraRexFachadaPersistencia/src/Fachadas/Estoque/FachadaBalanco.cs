using System.Collections.Generic;
using JalteTia.Persistencia.ConexaoBancoDados;
using GalraRex.FachadaPersistencia.Mapeadores.Estoque;
using JalteTia.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.FachadaPersistencia.Mapeadores.Cadastros;
using GalraRex.DominioProblema.Cadastros;
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.FachadaPersistencia.Mapeadores.Logistica;
using GalraRex.DominioProblema.Logistica;
using GalraRex.DominioProblema.DTO;

namespace GalraRex.FachadaPersistencia.Fachadas.Estoque
{
    /// <summary>
    /// Facade over the stock-take mappers. Every method creates a fresh mapper per call, so no
    /// mapper state is shared between calls and this class holds no state of its own.
    /// </summary>
    public class FachadaBalanco
    {
        #region Métodos 

        /// <summary>
        /// Criar um objeto de balanço novo no banco de dados.
        /// </summary>
        /// <param name="objeto">Objeto do Balanço</param>
        /// <returns>Objeto de retorno com a mensagem.</returns>
        public Retorno CriarBalanco(GalraRex.DominioProblema.Estoque.Balanco objeto)
        {
            // Creation and editing of the stock take header both go through MapeadorNovoBalanco;
            // the count, item, batch and location rows each have their own mapper.
            return new GalraRex.FachadaPersistencia.Mapeadores.Estoque.MapeadorNovoBalanco().Criar(objeto);
        }

        /// <summary>
        /// Criar um registro novo de item de contagem do balanço.
        /// </summary>
        /// <param name="objeto">Objeto do balanço.</param>
        /// <returns>Objeto de retorno com a mensagem.</returns>
        public Retorno CriarBalancoContagemItem(IBalancoContagemItem objeto)
        {
            return new MapeadorBalancoContagemItem().Criar(objeto);
        }

        /// <summary>
        /// Creates the batch row of a counted item. It pairs with ObterRastreabilidadeContagem and
        /// ExcluirRastreabilidade, which use the same mapper.
        /// </summary>
        public Retorno CriarBalancoContagemItemRast(IBalancoContagemItemRast objeto)
        {
            return new MapeadorBalancoContagemItemRast().Criar(objeto);
        }

        /// <summary>
        /// Creates the stock location row of a counted item. ExcluirEndereco removes it again by
        /// its Codigo.
        /// </summary>
        public Retorno CriarBalancoContagemItemEndEstoque(IBalancoContagemItemEndEst objeto)
        {
            return new MapeadorBalancoContagemItemEndEst().Criar(objeto);
        }

        /// <summary>
        /// Criar um registro novo no balanço do log.
        /// </summary>
        /// <param name="objeto">Objeto do Balanço.</param>
        /// <returns>Objeto de retorno com a mensagem.</returns>
        public Retorno CriarBalancoLog(GalraRex.DominioProblema.Estoque.BalancoLog objeto)
        {
            return new GalraRex.FachadaPersistencia.Mapeadores.Estoque.MapeadorBalancoLog().Criar(objeto);
        }

        /// <summary>
        /// Alterar os dados do objeto do balanço.
        /// </summary>
        /// <param name="objeto">Objeto com os dados do balanço.</param>
        /// <returns>Objeto de retorno com a mensagem.</returns>
        public Retorno AlterarBalanco(GalraRex.DominioProblema.Estoque.Balanco objeto)
        {
            return new GalraRex.FachadaPersistencia.Mapeadores.Estoque.MapeadorNovoBalanco().Editar(objeto);
        }

        /// <summary>
        /// Inicia o fechamento do balanço colocando os valores em todas tabelas.
        /// </summary>
        /// <param name="objeto">Aqui serão repostos as contagens para serem alterados.</param>
        /// <returns>Objeto de retorno.</returns>
        public Retorno AlterarStatusBalanco(GalraRex.DominioProblema.Estoque.Balanco objeto)
        {
            // Despite the name, this delegates to the mapper's AlterarStatusBalanco, which the
            // summary describes as starting the close by writing the counts into all tables, not
            // only the status.
            return new GalraRex.FachadaPersistencia.Mapeadores.Estoque.MapeadorNovoBalanco().AlterarStatusBalanco(objeto);
        }

        /// <summary>
        /// Alterar os dados do item de contagem do 
        /// balanço.
        /// </summary>
        /// <param name="objeto">Objeto com os dados do balanço.</param>
        /// <returns>Objeto de retorno com a mensagem.</returns>
        public Retorno AlterarBalancoContagemItem(IBalancoContagemItem objeto)
        {
            return new MapeadorBalancoContagemItem().Editar(objeto);
        }

        /// <summary>
        /// Alterar uma única contagem.
        /// </summary>
        /// <param name="contagem">Contagem a ser alterada.</param>
        /// <returns>Objeto de retorno da mensagem.</returns>
        public Retorno AlterarContagem(GalraRex.DominioProblema.Estoque.BalancoContagem contagem)
        {
            return new GalraRex.FachadaPersistencia.Mapeadores.Estoque.MapeadorBalancoContagem().Editar(contagem);
        }

        public Retorno AlterarBalancoContagemItemRast(IBalancoContagemItemRast objeto)
        {
            return new MapeadorBalancoContagemItemRast().Editar(objeto);
        }

        public Retorno AlterarBalancoContagemItemEndEst(IBalancoContagemItemEndEst objeto)
        {
            return new MapeadorBalancoContagemItemEndEst().Editar(objeto);
        }

        /// <summary>
        /// Este método atualiza o item do balanço para estar livre ou não podendo ser movimentado caso esteja em inventário.
        /// </summary>
        /// <param name="bloqueio">0-Livre/1-Bloqueado.</param>
        /// <param name="codigo">Código da barras</param>
        /// <param name="balanco">Número do balanço</param>
        public void AlterarStatusItem(long bloqueio, string codigo, long balanco)
        {
            MapeadorBalancoContagemItem b = new MapeadorBalancoContagemItem();
            // The meaning of bloqueio here (0 free, 1 blocked per the summary) differs from
            // BloquearMovimentacaoProduto, so callers must not pass the same value to both.
            b.AlterarStatusItem(bloqueio, codigo, balanco);
        }

        /// <summary>
        /// Este método bloqueia a movimentação dos produtos para realizar vendas evitando a venda de 
        /// um produto sendo contado.
        /// </summary>
        /// <param name="bloqueio">=Sim/2=Não</param>
        /// <param name="codigo">Código do produto</param>
        public void BloquearMovimentacaoProduto(long bloqueio, string codigo)
        {
            MapeadorBalancoContagemItem b = new MapeadorBalancoContagemItem();
            // Blocks sales movement for the product by code alone, with no stock take number,
            // unlike AlterarStatusItem.
            b.BloquearMovimentacaoProduto(bloqueio, codigo);
        }

        /// <summary>
        /// Ajusta o estoque e endereço estoque de acordo com a contagem efetuada
        /// </summary>
        /// <param name="dados">Objeto BalancoDadosContagem com as informações para o ajuste de estoque.</param>
        /// <returns>Quantidade do estoque do produto depois do ajuste.</returns>
        public double AtualizaEstoqueContagem(BalancoDadosContagem dados)
        {
            // Returns the product's stock quantity after the adjustment as a double, not a
            // Retorno, so a failure is not reported through a message object here.
            return new MapeadorDadosContagem().AtualizaEstoqueContagem(dados);
        }

        /// <summary>
        /// Atualiza o log de acordo com a mensagem que foi gerada.
        /// </summary>
        /// <param name="objeto">Objeto com os dados do log do balanco.</param>
        /// <returns>Retorno.</returns>
        public Retorno AtualizarStatusLog(BalancoLog objeto)
        {
            return new MapeadorBalancoLog().Editar(objeto);
        }
        #endregion

        #region Consulta

        /// <summary>
        /// Este método obtem um objeto do Balanço.
        /// </summary>
        /// <param name="balanco">Código do balanço para consultar.</param>
        /// <returns>Objeto do balanco.</returns>
        public Balanco ObterBalanco(long balanco)
        {
            return new MapeadorNovoBalanco().ObterBalanco(balanco);
        }

        /// <summary>
        /// Este método obtem os dados de um usuário.
        /// </summary>
        /// <param name="codigo">Código do usuário.</param>
        /// <returns>Objeto do usuário.</returns>
        public Usuario ObterUsuario(long codigo)
        {
            return new MapeadorUsuario().ObterUsuario(codigo);
        }

        /// <summary>
        /// Este método obtem as contagens de um única balanço.
        /// </summary>
        /// <param name="balanco">Código do balanco.</param>
        /// <returns>Lista com as contagens do balanco.</returns>
        public List<IBalancoContagem> ObterContagens(long balanco)
        {
            return new MapeadorBalancoContagem().ObterContagensBalanco(balanco);
        }

        /// <summary>
        /// Este método obtem os dados de um produto no estoque para acerto do endereço de estoque.
        /// </summary>
        /// <param name="condicao">ou código da barras = CodigoBarras = [0] ou endereço de estoque = CodigoInterno = [1]. Não tem outra condição.</param>
        /// <param name="endereco">Código do endereço do estoque.</param>
        /// <returns>Dados do produto para a contagem.</returns>
        public BalancoDadosContagem ObterProdutoBalanco(string condicao, long endereco)
        {
            // Per the summary, condicao is either a barcode or a stock location code; the mapper
            // receives it unchanged.
            return new MapeadorDadosContagem().ObterProdutoContagem(condicao, endereco);
        }

        /// <summary>
        /// Este método obtem os enderecos de estoque cadastrados na loja.
        /// </summary>
        /// <returns>List de endereços do estoque.</returns>
        public List<EnderecoEstoque> ObterEnderecosEstoque()
        {
            return new MapeadorEnderecoEstoque().ObterEnderecosEstoque();
        }

        /// <summary>
        /// Este método obtem um endereço de estoque cadastrado na loja.
        /// </summary>
        /// <param name="codigo">Código do endereço de estoque.</param>
        /// <returns>Objeto de endereços do estoque.</returns>
        public IEnderecoEstoque ObterEnderecoEstoque(long codigo)
        {
            return new MapeadorEnderecoEstoque().ObterEnderecoEstoque(codigo);
        }

        /// <summary>
        /// Este método obtem o produto com base no código e contagem do balanco específico.
        /// </summary>
        /// <param name="codigo">Código da barras do produto.</param>
        /// <param name="contagem">Código da contagem.</param>
        /// <returns>Objeto com os dados do produto no balanco.</returns>
        public IBalancoContagemItem ObterProdutoContagem(string codigo, long contagem)
        {
            return new MapeadorBalancoContagemItem().ObterProdutoContagem(codigo, contagem);
        }

        /// <summary>
        /// Este método valida a quantidade de rastreabilidade para contagem.
        /// </summary>
        /// <param name="identificador">Número do lote.</param>
        /// <param name="contagem">Contagem do balanço a ser consultada.</param>
        /// <returns>Falso caso esteja realizado todo o processo.</returns>
        public bool VerificarRastreabilidadeContagem(string identificador, BalancoContagem contagem)
        {
            return new MapeadorBalancoContagemItemRast().VerificarRastreabilidadeContagem(identificador, contagem);
        }

        /// <summary>
        /// Este método obtem os dados de fechamento do balanço na contagem informada.
        /// </summary>
        /// <param name="balanco">Número do balanço.</param>
        /// <param name="contagem">Número da contagem.</param>
        /// <returns>Lista com os dados de fechamento.</returns>
        public List<BalancoFechamento> ObterDadosFechamentoBalanco(long balanco, long contagem)
        {
            return new MapeadorDadosContagem().ObterDadosFechamento(balanco, contagem);
        }

        /// <summary>
        /// Este método obtem os dados da empresa.
        /// </summary>
        /// <param name="codigo">Código da empresa.</param>
        /// <returns>Objeto com os dados da empresa.</returns>
        public Empresa ObterEmpresa(long codigo)
        {
            return new MapeadorEmpresa().ObterRegistro(codigo);
        }

        /// <summary>
        /// Este método obtem os dados para impressão ou visualização.
        /// </summary>
        /// <param name="codigo">Número do balanço.</param>
        /// <param name="endereco">Indica se o relatório é por endereço de estoque.</param>
        /// <param name="status">Apenas os Finalizados (1) ou todos (0).</param>
        /// <returns>Lista com os dados de impressão.</returns>
        public List<dtoBalanco> ObterRelatorioBalanco(long codigo, bool endereco, int status, bool Diferenca = false)
        {
            MapeadorNovoBalanco m = new MapeadorNovoBalanco();
            // Diferenca defaults to false, so existing callers that pass three arguments keep
            // their current report.
            return m.ObterImpressaoBalanco(codigo, endereco, status, Diferenca);
        }

        /// <summary>
        /// Este método obtem a lista de balanços do banco de dados.
        /// </summary>
        /// <param name="status">Dos status selecionados</param>
        /// <returns>Lista contendo os balanços pesquisados.</returns>
        public List<dtoBalanco> ObterListaoBalanco(int status)
        {
            return new MapeadorNovoBalanco().ObterListaBalanco(status);
        }

        /// <summary>
        /// Este método obtem o lote de um único item contado.
        /// </summary>
        /// <param name="item">Número do item.</param>
        /// <param name="identificador">Número do lote.</param>
        /// <returns>Objeto com o lote do item.</returns>
        public IBalancoContagemItemRast ObterRastreabilidadeContagem(long item, string identificador)
        {
            return new MapeadorBalancoContagemItemRast().ObterRastreabilidadeBalanco(item, identificador);
        }

        /// <summary>
        /// Este método obtem o endereço de estoque de um único item contado.
        /// </summary>
        /// <param name="item">Número do item.</param>
        /// <param name="endereco">Código do endereço de estoque.</param>
        /// <returns>Objeto com o endereço de estoque do item.</returns>
        public IBalancoContagemItemEndEst ObterEnderecoEstoqueContagem(long item, long endereco)
        {
            return new MapeadorBalancoContagemItemEndEst().ObterEnderecoBalanco(item, endereco);
        }

        /// <summary>
        /// Este método informa se o item tem ou não rastreabilidades.
        /// </summary>
        /// <param name="item">Número do item.</param>
        /// <returns>True caso exista ou false não possua.</returns>
        public bool ValidarRastreabilidadeBalanco(long item)
        {
            return new MapeadorBalancoContagemItem().ValidarRastreabilidadesContagem(item);
        }

        /// <summary>
        /// Same query as ObterEnderecoEstoque, kept under a second name.
        /// </summary>
        public IEnderecoEstoque ObterEndEstoque(long codigo)
        {
            return new MapeadorEnderecoEstoque().ObterEnderecoEstoque(codigo);
        }

        public List<DTOMovimentacaoProduto> ObterMovimentacoesProduto(string codigo) 
        {
            return new MapeadorDadosContagem().ObterMovimentacaoProduto(codigo);
        }

        public bool ProdutoEmBalanco(string produto, long balanco)
        {
            return new MapeadorDadosContagem().ProdutoEmBalanco(produto,balanco);
        }

        /// <summary>
        /// Caso exista algum registro de log para o objeto bianço.
        /// </summary>
        /// <param name="balanco">Número do balanco.</param>
        /// <returns>True caso exista ou false não possua.</returns>
        public bool ExisteLogs(long balanco)
        {
            return new MapeadorBalancoLog().ExisteLogsBalanco(balanco);
        }

        /// <summary>
        /// Caso exista algum registro de log para o objeto bianço informado.
        /// </summary>
        /// <param name="balanco">Número do balanço.</param>
        /// <returns>Uma lista com os logs do balanco.</returns>
        public List<BalancoLog> ObterLogsBalanco(long balanco)
        {
            return new MapeadorBalancoLog().ObterLogsBalanco(balanco);
        }

        /// <summary>
        /// Este método efetua o fechamento do balanco informado.
        /// </summary>
        /// <param name="balanco">Objeto balanco selecionado para fechamento.</param>
        /// <returns>Objeto de retorno com a mensagem.</returns>
        public Retorno IniciarFechamentoBalanco(GalraRex.DominioProblema.Estoque.Balanco balanco)
        {
            return new MapeadorNovoBalanco().FecharBalanco(balanco);
        }

        /// <summary>
        /// Este método obtem os dados para fechamento do balanco, comparando estoque atual e balanco.
        /// </summary>
        /// <param name="balanco">Número do balanço.</param>
        /// <param name="contagem">Contagem selecionada para fechamento.</param>
        /// <param name="tipoBalanco">Tipo do balanço.</param>
        /// <returns>Objeto BalancoFechamento com os dados da comparação.</returns>
        public List<BalancoFechamento> ObterFechamentoBalanco(long balanco, long contagem, int tipoBalanco) 
        {
            return new MapeadorBalancoFechamento().ObterFechamentoBalanco(balanco, contagem, tipoBalanco);
        }

        /// <summary>
        /// Este método obtem os dados para fechamento do balanco, comparando estoque atual e balanco.
        /// Obtem somente os itens e contadem que estão zerados.
        /// </summary>
        /// <param name="balanco">Número do balanço.</param>
        /// <param name="contagem">Número da contagem.</param>
        /// <returns>Objeto BalancoFechamento com os dados da comparação.</returns>
        public List<BalancoFechamento> ObterProdutosZerados(long balanco, long contagem)
        {
            // The third argument is fixed at 0 for this overload; use ObterProdutosZeradosEndereco
            // to filter by a stock location.
            return new MapeadorBalancoFechamento().ObterProdutosZerados(balanco, contagem, 0);
        }

        /// <summary>
        /// Este método obtem os dados para fechamento do balanco por endereco de estoque, comparando estoque atual e balanco.
        /// Obtem somente os itens e contadem que estão zerados.
        /// </summary>
        /// <param name="balanco">Número do balanço.</param>
        /// <param name="contagem">Número da contagem.</param>
        /// <param name="endereco">Código do endereço de estoque.</param>
        /// <returns>Objeto BalancoFechamento com os dados da comparação.</returns>
        public List<BalancoFechamento> ObterProdutosZeradosEndereco(long balanco, long contagem, long endereco)
        {
            return new MapeadorBalancoFechamento().ObterProdutosZeradosEnderecoEstoque(balanco, contagem,endereco);
        }

        /// <summary>
        /// Este método obtem a lista de contagens de um balanco para exibição.
        /// </summary>
        /// <param name="contagem">Número da contagem.</param>
        /// <returns>Lista com os itens da contagem.</returns>
        public List<IBalancoContagemItem> ObterContagemBalancoItem(long contagem)
        {
            return new MapeadorBalancoContagemItem().ObterBalancoContagemItens(contagem);
        }

        /// <summary>
        /// Este método obtem a lista de contagem no endereço de estoque de um balanco.
        /// </summary>
        /// <param name="endereco">Código do endereço de estoque.</param>
        /// <param name="contagem">Número da contagem.</param>
        /// <returns>Lista com os itens da contagem no endereço.</returns>
        public List<IBalancoContagemItem> ObterContagemBalancoEnderecoItem(long endereco, long contagem)
        {
            return new MapeadorBalancoContagemItem().ObterBalancoContagemEnderecoItem(endereco, contagem);
        }

        /// <summary>
        /// Este método obtem a lista de endereços cadastrados de um balanço.
        /// </summary>        
        /// <param name="balanco">Número do balanco.</param>
        /// <returns>Lista com os endereços de estoque.</returns>
        public List<EnderecoEstoque> ObterEnderecoEstoqueBalanco(long balanco)
        {
            return new MapeadorBalancoContagemItemEndEst().ObterEnderecos(balanco);
        }

        /// <summary>
        /// Este método obtem o total de movimentações de rastreabilidades de um único item.
        /// </summary>
        /// <param name="item">Número do item.</param>
        /// <param name="contagem">Número da contagem.</param>
        /// <param name="endereco">Se este item pertence ao endereço de estoque.</param>
        /// <returns>O valor inteiro do total de cadastros.</returns>
        public long ObterTotalRastreabilidade(long item, long contagem, bool endereco)
        {
            // Location-scoped items and plain items keep their batch totals in different mappers,
            // so the flag picks which table is counted.
            if (endereco) return new MapeadorBalancoContagemItemEndEst().ObterTotalRastreabilidades(item, contagem);
            else return new MapeadorBalancoContagemItem().ObterTotalRastreabilidades(item, contagem);
        }

        #endregion

        #region Exclusão

        /// <summary>
        /// Este método exclui uma rastreabilidade de uma contagem.
        /// </summary>
        /// <param name="objeto">Objeto balanco com os lotes.</param>
        /// <returns>Objeto de retorno da exclusão.</returns>
        public Retorno ExcluirRastreabilidade(IBalancoContagemItemRast objeto)
        {
            return new MapeadorBalancoContagemItemRast().Deletar(objeto);
        }

        /// <summary>
        /// Este método exclui a contagem selecionada.
        /// </summary>
        /// <param name="objeto">Objeto da contagem selecionada</param>
        /// <returns>Objeto de retorno da exclusão.</returns>
        public Retorno ExcluirContagem(IBalancoContagem objeto) 
        {
            // Deletes only by the count's Codigo; nothing else on the object is read, so it must
            // be set.
            return new MapeadorBalancoContagem().Destruir(objeto.Codigo);
        }

        public Retorno ExcluirEndereco(IBalancoContagemItemEndEst objeto)
        {
            // Deletes only by Codigo, like ExcluirContagem.
            return new MapeadorBalancoContagemItemEndEst().Destruir(objeto.Codigo);
        }
        #endregion
    }
}
