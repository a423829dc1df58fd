/*
 * Declares a search controller contract that keeps the current CriteriosConsulta and an
 * EFiltroPedidos value as read-write properties. It checks a chosen EFiltrosPesquisa filter
 * against two combo boxes. It also derives supplier, brand and collection-order lists from a given
 * list of IPedido. Recovering and clearing the search context are void commands that act only on
 * the controller's own state.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Relatorios;
using System.Collections.Generic;
using System.Windows.Forms;
using GalraRex.PrototipoCriador.Uteis.Utilitários;
using GalraRex.Controle.Interfaces.CIH.Papel;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao
{
    public interface IControladorPesquisaPedido
    {
        void PesquisaPedido();

        CriteriosConsulta CriteriosDaConsulta { get; set; }

        EFiltroPedidos SomentePedidos { get; set; }

        /// <summary>
        /// Takes WinForms ComboBox controls directly, which ties this contract to
        /// System.Windows.Forms, so callers must pass the live controls.
        /// </summary>
        bool ValidarCriterioEscolhido(EFiltrosPesquisa filtro, ComboBox ComboBoxComparacao1, ComboBox ComboBoxComparacao2);

        IList<IFornecedor> RetornaFornecedor();

        IList<IColetaResumoFornecedor> RetornaResumoFornecedores(IList<IPedido> pedidos);

        IList<IMarcaResumoPorMarca> RetornaResumoMarcas(IList<IPedido> pedidos);

        IList<IOrdemColeta> RetornaOrdensColeta(IList<IPedido> pedidos);

        /// <summary>
        /// Offers a method for reading the criteria alongside the CriteriosDaConsulta property; the
        /// contract does not say whether the two return the same instance.
        /// </summary>
        CriteriosConsulta ObterCriteriosDaConsulta();

        /// <summary>
        /// Receives the selection screen from the caller and returns the chosen IFornecedor.
        /// </summary>
        IFornecedor PermitirSelecaoFornecedor(ITelaSelecaoFornecedor telaSelecao);

        void RecuperarCriteriosConsulta();

        void LimparContextoPesquisa();
    }
}
