/*
 * Contract for a component that exposes the name of its bindable item.
 */
namespace JalteTia.Apresentacao.Interfaces
{
    public interface IComponenteLigavel
    {
        string ItemLigavel { get; set; }
    }
}
