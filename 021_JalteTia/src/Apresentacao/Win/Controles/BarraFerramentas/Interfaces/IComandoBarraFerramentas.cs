/*
 * Command contract for toolbar actions, with execute and undo.
 */
namespace JalteTia.Apresentacao.Win.Controles.BarraFerramentas.Interfaces
{
    public interface IComandoBarraFerramentas
    {
        void Executar();
        void Desfazer();
    }
}
