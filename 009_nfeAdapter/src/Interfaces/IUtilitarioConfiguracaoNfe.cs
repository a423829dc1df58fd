/*
 * Declares one operation that updates web service settings in the Windows registry.
 */
namespace nfe.Adapter.Interfaces
{
    public interface IUtilitarioConfiguracaoNfe
    {
        void AtualizaWebServicesNoRegistroWindows();
    }
}
