namespace SPED.PrototipoCriador.Interfaces.Fachada
{
    /// <summary>
    /// Serviços de obtenção dos dados do SPED PIS/COFINS por regime de incidência.
    /// </summary>
    public interface IServicoDeObtencaoDadosSPEDPISCOFINS_Presumido : IServicoDeObtencaoDadosSPEDPISCOFINS
    {
    }

    public interface IServicoDeObtencaoDadosSPEDPISCOFINS_Real : IServicoDeObtencaoDadosSPEDPISCOFINS
    {
    }
}
