namespace JalteTia.Apresentacao.Interfaces
{
    /// <summary>
    /// The MDI parent screen that dynamic screens open inside; it is a Windows Form.
    /// </summary>
    public interface ITelaMDI : ITela
    {
    }
}
