using GalraRex.CIH_WinForms.PaineisGerenciais;

namespace GalraRex.CIH_WinForms.Apresentacao
{
    /// <summary>
    /// Opens the management panels as dialogs and hands back the closed panel, whose selection
    /// the caller then reads.
    /// </summary>
    public class ChamadorPaineis
    {
        public PainelAnaliseCompras ApresentarPainelAnaliseComprasCliente(long cliente, long analiseComprasQtsMes, int quantidade)
        {
            var painel = new PainelAnaliseCompras(cliente, analiseComprasQtsMes, quantidade);
            painel.ShowDialog();
            return painel;
        }
    }
}
