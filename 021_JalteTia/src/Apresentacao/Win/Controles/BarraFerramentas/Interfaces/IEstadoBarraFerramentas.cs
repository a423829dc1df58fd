/*
 * Toolbar state that is given its toolbar through a write-only setter and can update it.
 */
namespace JalteTia.Apresentacao.Win.Controles.BarraFerramentas.Interfaces
{
    public interface IEstadoBarraFerramentas
    {
        IBarraFerramentas Contexto { set; }
        void AtualizarBarraFerramentas();
    }
}
