/*
 * A version number held as a string that can be compared with another version.
 */
namespace JalteTia.DominioProblema.Interfaces
{
    public interface IVersao
    {
        string Numero { get; set; }
        int Compare(IVersao versao);
    }
}
