/*
 * Contract for a component that names the property it is associated with.
 */
namespace JalteTia.Apresentacao.Interfaces
{
    public interface IComponenteAssociado
    {
        string PropriedadeAssociada { get; set; }
    }
}
