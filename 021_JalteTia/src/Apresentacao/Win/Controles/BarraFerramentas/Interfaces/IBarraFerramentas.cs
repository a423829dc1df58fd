/*
 * Toolbar contract: one enable switch per button, a write-only link to the screen it drives, and a
 * replaceable state object.
 */
using JalteTia.Apresentacao.Interfaces;

namespace JalteTia.Apresentacao.Win.Controles.BarraFerramentas.Interfaces
{
    public interface IBarraFerramentas
    {
        IControlavelPorBarraFerramentas Tela { set; }
        /// <summary>
        /// IEstadoBarraFerramentas refers back to a toolbar through its write-only Contexto setter.
        /// </summary>
        IEstadoBarraFerramentas Estado { get; set; }
        void HabilitarBotaoNovo(bool valor);
        void HabilitarBotaoPesquisar(bool valor);
        void HabilitarBotaoSair(bool valor);
        void HabilitarBotaoAlterar(bool valor);
        void HabilitarBotaoExcluir(bool valor);
        void HabilitarBotaoSalvar(bool valor);
        void HabilitarBotaoCancelar(bool valor);
        void HabilitarBotaoCopiar(bool valor);
    }
}
