namespace GalraRex.CIH_WinForms.Cadastros
{
    /// <summary>
    /// State of a maintenance screen: browsing records, or editing one until it is saved or
    /// cancelled.
    /// </summary>
    public enum EModoTela
    {
        Navegacao,
        Alteracao
    }
}
