namespace ForcaDeVendas.CIH_WinForms {
    /// <summary>
    /// Interface para definição dos métodos que todos os apresentadores de tela devem implementar.
    /// </summary>
    public interface IApresentadorTela {
        /// <summary>
        /// Each screen gets its own method, so adding a screen means every implementing presenter
        /// must be updated.
        /// </summary>
        void MostrarTelaConfiguracao();
        void MostrarTelaCadAparelho();
        void MostrarTelaCadEquipe();
        void MostrarTelaCadMotivoNaoVenda();
        void MostrarTelaAgenda();
        void MostrarTelaDefinicaoVendedor();
    }
}
