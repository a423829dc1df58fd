/*
 * Exposes one read-only session value, EmpresaLogada.
 */
namespace JalteTia.DominioProblema.Constantes.Interfaces
{
    public interface IConstantesSessao
    {
        string EmpresaLogada { get; }
    }
}
