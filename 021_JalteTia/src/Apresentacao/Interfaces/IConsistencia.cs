/*
 * Validation state of a control: a required flag, an inconsistency flag and index, a validator
 * method name and the ID of the controlled component.
 */
namespace JalteTia.Apresentacao.Interfaces
{
    public interface IConsistencia
    {
        bool EhObrigatorio { get; set; }
        bool EhInconsistente { get; set; }
        string IndiceInconsistencia { get; set; }
        string MetodoValidador { get; set; }
        string IDComponenteControlado { get; set; }
    }
}
