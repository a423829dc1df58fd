/*
 * Declares the financial average simulator controller, adding to the shared presentation contracts
 * the editing of a grid of IItemMediaFinanceira. It adds items, selects one for editing or
 * removal, saves edits, removes rows, clears item fields, validates item data, computes term, due
 * date and interest, loads data from conta receber or saved-simulation search screens, and builds
 * the IMediaFinanceira for the report.
 */
using GalraRex.Controle.Interfaces.CIH.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Pesquisa.Interfaces;

namespace GalraRex.Controle.Interfaces.Controladores.Financeiro 
{
    public interface IControladorSimuladorMediaFinanceira : IControladorAbstratoApresentacao,
        IOperacoesTela,
        IOperacoesBasicas 
    {
        void AdicionarItem();
        void PesquisaDocumentosVencidos(IPesquisaContaReceber telaPesquisa);
        void CalculaPrazoItem();
        void CalculaVencimentoItem();
        void ObtemDadosPesquisaSimulacao(IPesquisaSimulacaoMediaFinanceira telaPesquisa);
        void CalculaJuros();
        /// <summary>
        /// The selection calls receive the IItemMediaFinanceira, while SalvarEdicaoDeItem and
        /// RemoveItemGrid take no item argument.
        /// </summary>
        void ItemSelecionadoParaEdicao(IItemMediaFinanceira itemMedia);
        void SalvarEdicaoDeItem();
        void LimparCamposItens();
        void RemoveItemGrid();
        void ItemSelecionadoParaRemocao(IItemMediaFinanceira itemMedia);
        /// <summary>
        /// Returns the validation result as a bool, leaving it to the caller whether to add to the
        /// grid.
        /// </summary>
        bool ValidarDadosItensParaGrid();
        IMediaFinanceira ObtenhaDadosRelatorio();
    }
}
