namespace JalteTia.Utilitarios.UtilitarioColecoes.Interfaces
{
    /// <summary>
    /// Composite key of UtilitarioColecao: an index and an optional subindex.
    /// </summary>
    public interface IChave
    {
        string Indice { get; set; }
        string Subindice { get; set; }
    }
}
