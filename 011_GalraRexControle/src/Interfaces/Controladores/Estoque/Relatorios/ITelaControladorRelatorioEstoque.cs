/*
 * Declares a stock report screen contract, extending ITela, with read-write vendedor, marca and
 * fornecedor filters and a call that shows the report.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Interfaces.Controladores.Estoque.Relatorios
{
    public interface ITelaControladorRelatorioEstoque : ITela
    {
        void ExibirRelatorio();
        IFuncionario Vendedor { get; set; }
        IFabricante Marca { get; set; }
        IFornecedor Fornecedor { get; set; }
    }
}
