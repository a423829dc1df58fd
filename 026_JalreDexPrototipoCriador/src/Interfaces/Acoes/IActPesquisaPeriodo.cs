namespace JalreDex.PrototipoCriador.Interfaces.Acoes
{
    /// <summary>
    /// Search action over the dispensing registration periods (the period picker of the terms
    /// screen names it as its initial action).
    /// </summary>
    public interface IActPesquisaPeriodo
    {
    }
}
