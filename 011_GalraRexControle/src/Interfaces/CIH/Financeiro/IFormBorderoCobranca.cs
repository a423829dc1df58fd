namespace GalraRex.Controle.Interfaces.CIH.Financeiro
{
    /// <summary>
    /// The collection bordereau screen; its controller is created by the screen and needs nothing
    /// back from it.
    /// </summary>
    public interface IFormBorderoCobranca
    {
    }
}
