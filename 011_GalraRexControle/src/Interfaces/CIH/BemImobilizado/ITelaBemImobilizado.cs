/*
 * Edit screen for a fixed asset. Callers push values in through the Selecione and Informe methods
 * and read them back through the matching properties. The Foque methods move focus to single
 * inputs, and three methods switch between new, edit and save modes. CrieTelaPesquisa returns the
 * IPesquisaBemImobilizado search screen.
 */
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Interfaces;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;

namespace GalraRex.Controle.Interfaces.CIH.BemImobilizado
{
    public interface ITelaBemImobilizado : ITela
    {
        IPesquisaBemImobilizado CrieTelaPesquisa();

        #region PROPRIEDADES

        IProduto ProdutoSelecionado { get; set; }

        #endregion PROPRIEDADES

        /// <summary>
        /// Each Selecione or Informe method has a settable property for the same data further down,
        /// so a value can reach the screen either way.
        /// </summary>
        void SelecioneProduto(IProduto IProduto);

        void SelecioneTipoMercadoria(ETipoMercadoria ETipoMercadoria);

        void SelecioneBemPrincipal(IBemImobilizado bemImobilizado);

        void InformeDescricaoBem(string DescricaoBem);

        void InformeNumeroParcelas(int NumeroParcelas);

        void InformeContaContabil(int ContaContabil);

        #region PROPRIEDADES

        ETipoMercadoria ETipoMercadoria { get; set; }

        IBemImobilizado BemPrincipal { get; set; }

        string DescricaoBem { get; set; }

        int NumeroParcelas { get; set; }

        int ContaContabil { get; set; }

        #endregion PROPRIEDADES

        void FoqueProduto();

        void FoqueTipoDeMercadoria();

        void FoqueProdutoPrincipal();

        void FoqueDescricaoBem();

        void FoqueContaContabil();

        void FoqueNumeroParcelas();

        void ApresenteModoEditar();

        void ApresenteModoNovo();

        void ApresenteModoSalvar();

        void LimpeTela();
    }
}
