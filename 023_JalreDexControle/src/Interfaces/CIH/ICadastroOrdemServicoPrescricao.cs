using System.Collections.Generic;
using System.Windows.Forms;
using System.Web.UI.WebControls;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Enumeradores.Apresentacao;
using JalreDex.Controle.Uteis;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.Controle.Interfaces.CIH
{
    /// <summary>
    /// Service order screen contract, covering dates, participants, the prescription and history
    /// controls, and the product lists.
    /// </summary>
    public interface ICadastroOrdemServicoPrescricao : ITela 
    {
        #region Informações da tela
        
        /// <summary>
        /// Propriedade que retorna o atual status da tela
        /// </summary>
        EnumeradorEstadosTela StatusTela
        { get; }

        /// <summary>
        /// Exibe tela inicial
        /// </summary>
        void ExibaTelaInicial();

        /// <summary>
        /// Exibe tela de manutenção de ordens de serviço
        /// </summary>
        void ExibaTelaManutencao();

        /// <summary>
        /// Constrói tela de inserção de dados da OS
        /// </summary>
        void ExibaTelaInsercao();

        /// <summary>
        /// Obtém grade de Ordens de Serviço
        /// </summary>
        /// <returns></returns>
        BindingSource ObtenhaBSOrdensServico();

        /// <summary>
        /// Seleciona uma ordem de servico de acordo com o indice informado
        /// </summary>
        /// <param name="indice"></param>
        void SelecioneOrdemServico(int indice);

        /// <summary>
        /// Limpa os controles da tela de Ordem de serviço
        /// </summary>
        void LimpeControlesTelaManutencaoOS();

        /// <summary>
        /// Propriedade da Data de Emissao da Ordem de Serviço
        /// </summary>
        string DataEmissao
        {
            // Dates are kept as masked text; use the matching Get method with true to get the
            // value without the mask.
            get; set;
        }
        /// <summary>
        /// Obtém filtro da Data de Emissao
        /// </summary>
        /// <returns></returns>
        string ValorFiltroDataEmissao(bool excluirMascara);


        /// <summary>
        /// Propriedade do cliente da Ordem de Serviço
        /// </summary>
        string Cliente
        {
            get; set;
        }

        /// <summary>
        /// Propriedade do número da Ordem de Serviço
        /// </summary>
        string Numero
        {
            get; set;
        }

        /// <summary>
        /// Propriedade do tipo da movimentacao
        /// </summary>
        string TipoMovimentacao
        {
            get; set;
        }
 
        /// <summary>
        /// Propriedade do status da movimentacao
        /// </summary>
        string StatusMovimentacao
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que retorna a movimentação fornecida para o preenchimento da OS
        /// </summary>
        IMovimentacao PesquisarVendas();

        /// <summary>
        /// Código da Ordem de Serviço 
        /// </summary>
        long CodigoOS
        {
            get; set;
        }

        /// <summary>
        /// Descrição da Ordem de Serviço 
        /// </summary>
        string DescricaoOS
        {
            get; set;
        }

        /// <summary>
        /// Atributo se a prescrição desse Ordem de Serviço utiliza os dados de outra. 
        /// </summary>
        bool PrescricaoUtilizaCopia
        {
            get; set;
        }


        /// <summary>
        /// Data da Ordem de Serviço 
        /// </summary>
        string DataOS
        {
            get; set;
        }
        string GetDataOS(bool excluirMascara);


        /// <summary>
        /// Data Envio da Ordem de Serviço 
        /// </summary>
        string DataEnvio
        {
            get; set;
        }
        /// <summary>
        /// With true the mask is left out, so a blank field gives an empty string that can be
        /// checked directly.
        /// </summary>
        string GetDataEnvio(bool excluirMascara);


        /// <summary>
        /// Data Retorno da Ordem de Serviço 
        /// </summary>
        string DataPrevisao
        {
            // Named DataPrevisao, yet its description calls it the return date. The getter that
            // goes with it is GetDataPrevisaoEntrega.
            get; set;
        }
        string GetDataPrevisaoEntrega(bool excluirMascara); 
        
        /// <summary>
        /// Hora Prevista da Ordem de Serviço 
        /// </summary>
        string HoraPrevisao
        {
            get; set;
        }
        string GetHoraPrevisaoEntrega(bool excluirMascara); 
        
        /// <summary>
        /// Data Prevista da Ordem de Serviço 
        /// </summary>
        string DataRetorno
        {
            // Named DataRetorno, yet its description calls it the expected date; it goes with
            // GetDataRetorno.
            get; set;
        }
        string GetDataRetorno(bool excluirMascara);

        /// <summary>
        /// Data de Entrega da Ordem de Serviço
        /// </summary>
        string GetDataEntrega(bool excluirMascara);
        /// <summary>
        /// The getter documented just above belongs to this property.
        /// </summary>
        string DataEntrega
        {
            get; set;
        }

        /// <summary>
        /// Status da Ordem de Serviço 
        /// </summary>
        EStatusOrdemServico Status
        {
            get; set;
        }

        /// <summary>
        /// Observação da Ordem de Serviço 
        /// </summary>
        string Observacao
        {
            get; set;
        }
        #endregion
        #region Informações do Prescritor, Paciente, Prescrição e Laboratório

        /// <summary>
        /// Codigo do prescritor associado
        /// </summary>
        string CodigoPrescritor
        {
            get; set;
        }

        /// <summary>
        /// Nome do prescritor associado
        /// </summary>
        string NomePrescritor
        {
            get; set;
        }

        /// <summary>
        /// Codigo do paciente associado
        /// </summary>
        string CodigoPaciente
        {
            get; set;
        }

        /// <summary>
        /// Nome do paciente associado
        /// </summary>
        string NomePaciente
        {
            get; set;
        }

        /// <summary>
        /// Codigo do laboratorio associado
        /// </summary>
        string CodigoLaboratorio
        {
            get; set;
        }

        /// <summary>
        /// Nome do laboratorio associado
        /// </summary>
        string NomeLaboratorio
        {
            get; set;
        }

        /// <summary>
        /// Propriedade para controle de prescrição dentro de uma ordem de serviço
        /// </summary>
        ICadastroPrescricao ControlPrescricao
        {
            // Read-only, since the prescription control is part of this screen.
            get;
        }

        /// <summary>
        /// Propriedade para controle de historico dentro de uma ordem de serviço
        /// </summary>
        ICadastroHistorico ControlHistorico
        {
            get;
        }
        #endregion
        #region Informações dos Produtos

        /// <summary>
        /// Preenche a lista de produtos de venda com a lista de itens de movimentacao fornecido
        /// </summary>
        /// <param name="lista"></param>
        void PreenchaListaProdutosVendaDisponiveis(IList<IItemMovimentacao> lista);

        /// <summary>
        /// Propriedade do Label da Qtde do Produto de Venda da ListBox
        /// </summary>
        string LabelQtdeProdutoVendaLstProdutos
        {
            // The two list labels are separate properties, one for the products list and one for
            // the traceability list.
            get; set;
        }

        /// <summary>
        /// Propriedade do Label da Qtde do Produto de Venda da ListBox
        /// </summary>
        string LabelQtdeProdutoVendaLstRast
        {
            get; set;
        }

        /// <summary>
        /// Propriedade do Label da Qtde do Produto de Venda Pendente
        /// </summary>
        string LabelQtdeProdutoPendente
        {
            get; set;
        }

        /// <summary>
        /// Propriedade do Label da Qtde do Produto na Ordem de Serviço
        /// </summary>
        string LabelQtdeProdutoOS
        {
            get; set;
        }

        /// <summary>
        /// Propriedade da Qtde do Produto na Ordem de Serviço
        /// </summary>
        string QuantidadeProdutoOS
        {
            // Quantity kept as text, so callers must convert it before doing arithmetic.
            get; set;
        }
         
        /// <summary>
        /// Preenche a lista de produtos da ordem de serviço com a lista de objetos de rastreabilidade fornecidos
        /// </summary>
        /// <param name="lista"></param>
        void PreenchaListaProdutosOrdemServico(IList<IRastreabilidade> lista);

        /// <summary>
        /// Obtém o produto de venda selecionado na lista de produtos de venda
        /// </summary>
        /// <returns></returns>
        ListItem ObtenhaItemSelecionadoProdutosDisponiveis();

        /// <summary>
        /// Obtém o objeto de rastreabilidade selecionando da lista de produtos na Ordem de serviço
        /// </summary>
        /// <returns></returns>
        ListItem ObtenhaItemSelecionadoProdutosOrdemServico();

        #endregion
        #region Métodos Específicos da Tela

        /// <summary>
        /// Apresenta uma mensagem específica na tela de ordem de serviço
        /// </summary>
        /// <param name="eMensagensTelaOrdemServico"></param>
        void InformeMensagem(EMensagensTelaOrdemServico eMensagensTelaOrdemServico);

        /// <summary>
        /// Exibe mensagem
        /// </summary>
        /// <param name="titulo"></param>
        /// <param name="mensagem"></param>
        /// <param name="tipo"></param>
        EnumeradorResultadoDialogo PublicarMensagem(string titulo, string mensagem, EnumeradorTipoMensagem tipo);
        #endregion
    }
}
