namespace JalteTia.Apresentacao.Win.Controles.Agrupadores
{
  partial class SbLayoutPainelTabela
  {
    #region Código gerado pelo Designer de Componentes

    /// <summary> 
    /// Método necessário para suporte ao Designer - não modifique 
    /// o conteúdo deste método com o editor de código.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.AutoScroll = true;
      this.ResumeLayout(false);
    }

    #endregion
  }
}
