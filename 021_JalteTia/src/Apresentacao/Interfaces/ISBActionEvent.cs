namespace JalteTia.Apresentacao.Interfaces
{
    /// <summary>
    /// Action that a web hyperlink control raises when selected.
    /// </summary>
    public interface ISBActionEvent
    {
    }
}
