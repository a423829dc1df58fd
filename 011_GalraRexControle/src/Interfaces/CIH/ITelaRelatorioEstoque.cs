/*
 * Stock report screen that holds the chosen Vendedor, Marca and Fornecedor for ExibirRelatorio.
 * Marca is typed as IFabricante.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Interfaces.CIH
{
    public interface ITelaRelatorioEstoque : ITela
    {
        void ExibirRelatorio();

        #region PROPRIEDADES

        IFuncionario Vendedor { get; set; }

        IFabricante Marca { get; set; }

        IFornecedor Fornecedor { get; set; }

        #endregion PROPRIEDADES
    }
}
