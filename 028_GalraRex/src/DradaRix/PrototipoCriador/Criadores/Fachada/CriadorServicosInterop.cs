/*
 * Exposes service creation through a COM-visible interface with a fixed Guid. The implementing
 * class has no fields and forwards its one method to
 * CriadorServicoPreparacaoContextoInicial.CrieServico.
 */
using System.Runtime.InteropServices;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Interfaces.Fachada;

namespace DradaRix.PrototipoCriador.Criadores.Fachada
{
    /// <summary>
    /// COM clients bind to this Guid as the interface identity, so changing it breaks clients
    /// already bound to it.
    /// </summary>
    [Guid("C9A008B7-5216-4F7A-9D92-C4217CEDED1C")]
    [ComVisible(true)]
    public interface ICriadorServicosInterop
    {
        IServicoPreparacaoContextoInicial CrieServicoPreparacaoContextoInicial();
    }

    public class CriadorServicosInterop : ICriadorServicosInterop
    {
        public IServicoPreparacaoContextoInicial CrieServicoPreparacaoContextoInicial()
        {
            return CriadorServicoPreparacaoContextoInicial.CrieServico();
        }
    }
}
