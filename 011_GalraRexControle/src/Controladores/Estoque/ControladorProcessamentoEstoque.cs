using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GalraRex.Controle.Interfaces.CIH.Estoque;
using GalraRex.Controle.Interfaces.Controladores.Estoque;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Criadores.Metadados.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Estoque;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Estoque;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Logistica;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Distribuicao;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.Seguranca.Contexto;
using JalteTia.Utilitarios;

namespace GalraRex.Controle.Controladores.Estoque
{
    /// <summary>
    /// Controlador da tela de processamento do estoque
    /// </summary>
    public class ControladorProcessamentoEstoque : ControladorAbstratoApresentacao, IControladorProcessamentoEstoque
    {
        /// <summary>
        /// Set only by ItemSelecionadoParaRemocao and never cleared here, so after a removal it
        /// still holds the removed item until another selection replaces it.
        /// </summary>
        private object _itemGridCurrent;
        /// <summary>
        /// Set by Processar just before IniciaProcesso runs; IniciaProcesso called on its own uses
        /// whatever DTO the last Processar call left here.
        /// </summary>
        private DtoProcessamentoEstoque _dtoProcessamento;
        /// <summary>
        /// Static, so the first company read from the session is kept for every instance of this
        /// controller for the life of the process.
        /// </summary>
        private static IEmpresa _empresa;


        /// <summary>
        /// Construtor + 1 parâmetro
        /// </summary>
        /// <param name="tela">Tela associada a este controlador abstrato apresentao</param>
        public ControladorProcessamentoEstoque(ITela tela) : base(tela)
        {
        }

        /// <summary>
        /// Construtor + 2 parâmetros
        /// </summary>
        /// <param name="tela">Tela associada a este controlador abstrato apresentao</param>        
        public ControladorProcessamentoEstoque(ITela tela, bool EhControladorPadrao) : base(tela,EhControladorPadrao)
        {
        }

        #region Métodos da classe ControladorAbstratoApresentacao

        /// <summary>
        /// Este método realiza a função de incluir o item contido no parâmetro na lista do componente de apresentação
        /// </summary>
        /// <typeparam name="T">O tipo que define o tipo de visualização do item</typeparam>
        /// <param name="item">Item onde contém a informação para adicionar na grid</param>
        public void AdicioneItemGrid<T>(T item)
        {
            //Obtêm a lista de itens da grid
            var Itens = (IList<T>)((ITelaProcessamentoEstoque)_tela).ItensProduto ?? new List<T>();

            //Verifica se não contêm o itêm no quadro. Se está contido não adiciona o novo item senão ele será repetido.
            if (!Itens.Contains(item)) Itens.Add(item);
            else
                GerenciadorMensagem.Instancia.PubliqueMensagem("Informação", "Item já inserido na grid",
                                                               EnumeradorTipoMensagem.ADVERTENCIA);
            //Atualiza a lista da grid
            ((ITelaProcessamentoEstoque)_tela).ItensProduto = new List<T>(Itens);
        }

        /// <summary>
        /// Este método realiza a função de obter o item informado consultando o produto na fachada de persistência.
        /// </summary>
        /// <param name="codigo">O código do item a ser pesquisado</param>
        public void ObtenhaItemGrid(string codigo)
        {
            // The product is added as returned by the facade; a code with no match reaches
            // AdicioneItemGrid as whatever Consultar returns for it.
            IFachadaProduto fachadaProduto = CriadorFachadaProduto.CrieFachadaProduto();
            var consultaProduto = fachadaProduto.Consultar(codigo);
            AdicioneItemGrid(consultaProduto);            
        }

        /// <summary>
        /// Método responsável por obter o item do grupo de produtos para ser inserido na grid da tela.
        /// </summary>
        /// <param name="codigo"></param>
        public void ObtenhaItemGrupoGrid(string codigo)
        {
            // The group is looked up by a group object carrying only the code, and the facade's
            // result replaces that object before it is added to the grid.
            IFachadaLogistica fachadaLogistica = CriadorFachadasLogistica.CrieFachadaLogistica();
            IGrupoProduto grupoProduto = CriadorConceitosLogistica.CrieGrupoProduto();
            grupoProduto.Codigo = codigo;
            grupoProduto = fachadaLogistica.ConsultarGrupoProduto(grupoProduto);

            // Goes through the same duplicate check as products, so a group already in the grid is
            // not added twice.
            AdicioneItemGrid(grupoProduto);
        }

        /// <summary>
        /// Este método realiza a função de escolher um item selecionado da grid para ser removido em seguida.
        /// </summary>
        /// <typeparam name="T">O tipo definido para recuperar a qual tipo de item da grid está selecionado.</typeparam>
        /// <param name="itemselecionado">O item selecionado.</param>
        public void ItemSelecionadoParaRemocao<T>(T itemselecionado)
        {
            // Only records the selection; RemoveItemGrid removes this stored item, not the item
            // passed to it.
            _itemGridCurrent = itemselecionado;
        }

        /// <summary>
        /// Este método realiza a função de remover o item da grid
        /// </summary>
        /// <typeparam name="T">O tipo definido para recuperar o item na lista de Itens Selecionados.</typeparam>
        /// <param name="item">O item a ser removido da grid.</param>
        public void RemoveItemGrid<T>(T item)
        {
            //Verifica se o item está selecionado
            if (_itemGridCurrent == null)
            {
                // The selection is checked before the grid list is read, so nothing is cast or
                // changed when no item is selected.
                GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção!", "\n\r\n\r\n\r\n\rFavor selecione um item para ser removido.",
                                                           EnumeradorTipoMensagem.INFORMATIVA);
                return;
            }

            //Obtêm a lista de itens da grid
            var Itens = (IList<T>)((ITelaProcessamentoEstoque)_tela).ItensProduto;
            //Remove o item selecionado da lista
            Itens.Remove((T)_itemGridCurrent);
            //Atualiza a lista da grid
            ((ITelaProcessamentoEstoque)_tela).ItensProduto = new List<T>(Itens);
        }

        /// <summary>
        /// Shows the progress bar, runs stock processing through the facade and closes the bar on
        /// both success and failure, so the bar never stays open after an exception.
        /// </summary>
        public void IniciaProcesso()
        {
            try
            {
                // Each step is logged at debug level so a failure can be placed between facade
                // creation, proxy setup and the processing call.
                UtilitarioLogger.EscrevaLogDebug("Chamando - CriadorFachadaEstoque.CrieFachadaProcessamentoEstoque", MethodBase.GetCurrentMethod().DeclaringType);
                IFachadaProcessamentoEstoque fachadaProc = CriadorFachadaEstoque.CrieFachadaProcessamentoEstoque();
                UtilitarioLogger.EscrevaLogDebug("Criando o proxy do controlador", MethodBase.GetCurrentMethod().DeclaringType);
                ((ObjetoRemotoAbstrato)fachadaProc).ProxyControlador = CrieProxy(this);
                ((ITelaProcessamentoEstoque)_tela).BarraDeProgresso.Apresentar();
                // The facade gets a proxy to this controller before processing starts, so
                // AtribuaValorMaximo, AtualizeContagemAtual and AtualzeMensagem can drive the bar
                // while it runs.
                UtilitarioLogger.EscrevaLogDebug("Chamando o processamento do estoque na fachada.", MethodBase.GetCurrentMethod().DeclaringType);
                fachadaProc.ProcessaEstoqueNormal(_dtoProcessamento);
                ((ITelaProcessamentoEstoque)_tela).BarraDeProgresso.Fechar();
                // Reached only if ProcessaEstoqueNormal returns without throwing.
                GerenciadorMensagem.Instancia.PubliqueMensagem("Processamento estoque!", "\n\r\n\r\n\r\n\rProcessamento executado com sucesso.",
                                                               EnumeradorTipoMensagem.INFORMATIVA);
            }
            catch(Exception ex)
            {
                // Every exception is caught here; the user sees only its message, and the stack
                // trace is not logged.
                UtilitarioLogger.EscrevaLogDebug("Houve um problema com a execução do processamento do estoque.", MethodBase.GetCurrentMethod().DeclaringType);
                UtilitarioLogger.EscrevaLogDebug(ex.Message, MethodBase.GetCurrentMethod().DeclaringType);
                ((ITelaProcessamentoEstoque)_tela).BarraDeProgresso.Fechar();
                GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção!", ex.Message, EnumeradorTipoMensagem.FALHA);
            }
        }


        /// <summary>
        /// Entry point for the screen: keeps the DTO for IniciaProcesso and starts processing at
        /// once.
        /// </summary>
        public void Processar(DtoProcessamentoEstoque dtoProcesEstoque)
        {
            _dtoProcessamento = dtoProcesEstoque;
            IniciaProcesso();
        }



        /// <summary>
        /// Reads the logged-in company from the session item "EmpresaLogada" on every call, so
        /// the static field holds the current session's company.
        /// </summary>
        public IEmpresa ObtemEmpresa()
        {
            return _empresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada");
        }

        /// <summary>
        /// Both setters add through AdicioneItemGrid, so they share its duplicate check and
        /// warning.
        /// </summary>
        public void SetDadosGrupo(IGrupoProduto item)
        {
            AdicioneItemGrid(item);
        }

        public void SetDadosProdutos(IProduto item)
        {
            AdicioneItemGrid(item);
        }

        /// <summary>
        /// Called through the proxy during processing to set the maximum of the progress bar.
        /// </summary>
        public override void AtribuaValorMaximo(int valor)
        {
            ((ITelaProcessamentoEstoque) _tela).BarraDeProgresso.AtribuaValorMaximo(valor);
        }
        
        /// <summary>
        /// Moves the progress bar to the count reported by the processing.
        /// </summary>
        public override void AtualizeContagemAtual(int valor)
        {
            ((ITelaProcessamentoEstoque)_tela).BarraDeProgresso.AtualizeContagem(valor);
        }

        /// <summary>
        /// Shows the current processing message on the progress bar.
        /// </summary>
        public override void AtualzeMensagem(string mensagem)
        {
            ((ITelaProcessamentoEstoque)_tela).BarraDeProgresso.AtualizeMensagem(mensagem);
        }
        #endregion
    }
}
