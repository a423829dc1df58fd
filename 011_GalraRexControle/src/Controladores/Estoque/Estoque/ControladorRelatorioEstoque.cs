using JalteTia.Apresentacao;
using GalraRex.Controle.Interfaces.CIH.Estoque.Relatorios;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.Apresentacao.Pesquisa;
using JalteTia.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;
using GalraRex.Controle.Interfaces.Controladores.Estoque.Relatorios;

namespace GalraRex.Controle.Controladores.Estoque.Estoque
{
    /// <summary>
    /// Classe que representa o controlador da tela de pesquisa de relatório do estoque
    /// </summary>
    public class ControladorRelatorioEstoque: ControladorAbstratoApresentacao, IControladorRelatorioEstoque
    {
        /// <summary>
        /// Holds the screen as ITelaControladorRelatorioEstoque; it is null when the given screen
        /// does not implement that interface, and every member below then fails on access.
        /// </summary>
        private ITelaControladorRelatorioEstoque _tela = null;

        /// <summary>
        /// Contrutor para inicializar um objeto
        /// </summary>
        /// <param name="tela">Interface do usuário para instanciar o objeto</param>
        public ControladorRelatorioEstoque(ITela tela) : 
            this(tela, true)
        {
            // Repeats the cast already done by the chained constructor; the result is the same.
            _tela = tela as ITelaControladorRelatorioEstoque;
        }
               
        /// <summary>
        /// Contrutor para inicializar um objeto
        /// </summary>
        /// <param name="tela">Interface do usuário para instanciar o objeto</param>
        /// <param name="EhControladorPadrao">Verificar se é o controlador padrão da tela</param>
        public ControladorRelatorioEstoque(ITela tela, bool EhControladorPadrao) : 
            base(tela,EhControladorPadrao)
        {
            // The cast uses "as", so a screen of the wrong type gives null here instead of
            // throwing at construction.
            _tela = tela as ITelaControladorRelatorioEstoque;
        }

        #region Métodos 

        /// <summary>
        /// Método para definir os dados de busca
        /// </summary>
        /// <param name="vendedor"></param>
        public void SetDadosVendedor(IFuncionario vendedor)
        {
            // The selected salesperson, brand and supplier are kept on the screen, not in this
            // controller, so the getters always reflect what the screen holds.
            _tela.Vendedor = vendedor;
        }

        /// <summary>
        /// Método para definir os dados de busca
        /// </summary>
        /// <param name="fabricante"></param>
        public void SetDadosMarca(IFabricante fabricante)
        {
            _tela.Marca = fabricante;
        }

        /// <summary>
        /// Método para definir os dados de busca
        /// </summary>
        /// <param name="fornecedor"></param>
        public void SetDadosFornecedor(IFornecedor fornecedor)
        {
            _tela.Fornecedor = fornecedor;
        }

        /// <summary>
        /// Método para obter o vendedor
        /// </summary>
        /// <returns></returns>
        public IFuncionario ObterVendedor()
        {
            return _tela.Vendedor;
        }

        /// <summary>
        /// Método para obter o fornecedor
        /// </summary>
        /// <returns></returns>
        public IFornecedor ObterFornecedor()
        {
            return _tela.Fornecedor;
        }

        /// <summary>
        /// The brand is stored in the screen's Marca property even though the method speaks of the
        /// manufacturer.
        /// </summary>
        public IFabricante ObterFabricante()
        {
            return _tela.Marca;
        }
        #endregion

    }
}
