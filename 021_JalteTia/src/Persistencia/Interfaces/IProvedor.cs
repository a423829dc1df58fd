namespace JalteTia.Persistencia.Interfaces
{
    /// <summary>Esta interface representa um Provedor no sistema
    ///</summary>
    public interface IProvedor
    {
        /// <summary>
        /// Nome do provedor
        /// </summary>
        string Nome { get; set; }

    }
}
