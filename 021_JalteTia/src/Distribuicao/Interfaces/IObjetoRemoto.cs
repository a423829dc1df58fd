namespace JalteTia.Distribuicao.Interfaces
{
    /// <summary>
    /// Marks a service interface (the facades) whose objects CriadorAbstrato may create on an
    /// application server when one is configured.
    /// </summary>
    public interface IObjetoRemoto
    {
    }
}
