/*
 * Declares one parameterless void command, so its effect shows only on the screen state it
 * changes.
 */
namespace GalraRex.Controle.Interfaces.Controladores.Relatorios
{
    public interface IControladorTelaEmailRelatorio
    {
        void VerificaCheckBoxClienteFornecedor();
    }
}
