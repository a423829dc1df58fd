/*
 * Freight contract. CriadorFrete fills Transportadora and Motorista on creation, while the date,
 * plate, value and the PorContaDoEmitente flag are not set by CriadorFrete.
 */
using System;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IFrete
    {
        long Codigo { get; set; }

        DateTime DataDespacho { get; set; }

        ITransportadora Transportadora { get; set; }

        IFuncionario Motorista { get; set; }

        string PlacaVeiculo { get; set; }

        string UnidadeFederalVeiculo { get; set; }

        string Redespacho { get; set; }

        Decimal Valor { get; set; }

        Boolean PorContaDoEmitente { get; set; }
    }
}
