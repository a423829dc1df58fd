/*
 * Prepares the principal context: it takes a credential, exposes the principal, stores keyed items
 * and selects the active connection by identifier.
 */
using JalteTia.Seguranca.Interfaces;

namespace JalteTia.Integracao
{
    public interface IPreparadorContextoPrincipalInterop
    {
        ICredencial Credencial {get;set;}
        IPrincipal Principal { get; }

        void AdicioneItemContextoPrincipal(string chave, object item);
        void DefinaConexaoAtiva(string identificador);
    }
}
