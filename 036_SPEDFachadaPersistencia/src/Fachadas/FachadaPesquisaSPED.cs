/*
 * Relies entirely on its inherited search base class and adds no members.
 */
using JalteTia.Fachadas;
using SPED.PrototipoCriador.Interfaces.Fachada;

namespace SPED.FachadaPersistencia.Fachadas
{
    public class FachadaPesquisaSPED : FachadaAbstrataPesquisa, IFachadaPesquisaSPED
    {
    }
}
