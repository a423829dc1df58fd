namespace JalteTia.Utilitarios.UtilitarioColecoes.Interfaces
{
    /// <summary>
    /// One value stored in UtilitarioColecao.
    /// </summary>
    public interface IValor
    {
        object Objeto { get; set; }
    }
}
