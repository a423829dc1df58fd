/*
 * Declares a stock report controller over the shared presentation contracts, holding three
 * filters, vendedor, fabricante and fornecedor, each with a getter and a matching setter method
 * instead of a property.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Pesquisa.Interfaces;

namespace GalraRex.Controle.Interfaces.Controladores.Estoque.Relatorios 
{
    public interface IControladorRelatorioEstoque : IControladorAbstratoApresentacao,
        IOperacoesTela,
        IOperacoesBasicas 
    {
        IFuncionario ObterVendedor();
        IFornecedor ObterFornecedor();
        IFabricante ObterFabricante();
        void SetDadosVendedor(IFuncionario vendedor);
        void SetDadosMarca(IFabricante fabricante);
        void SetDadosFornecedor(IFornecedor fornecedor);
    }
}
