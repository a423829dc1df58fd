namespace JalteTia.DominioProblema.Constantes.Interfaces
{
    public interface IPririRel
    {
        /// <summary>
        /// Read-only.
        /// </summary>
        string EmpresaLogada { get; }
    }
}
