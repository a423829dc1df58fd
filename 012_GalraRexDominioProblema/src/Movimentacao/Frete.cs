/*
 * Describes the freight of a shipment: carrier, driver, vehicle plate and state, redispatch,
 * value, and whether the issuer pays.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using System;

namespace GalraRex.DominioProblema.Movimentacao
{
    [Serializable]
    public class Frete : IFrete
    {
        public long Codigo { get; set; }
        public DateTime DataDespacho { get; set; }
        public ITransportadora Transportadora { get; set; }
        public IFuncionario Motorista { get; set; }
        public string PlacaVeiculo { get; set; }
        public string UnidadeFederalVeiculo { get; set; }
        public string Redespacho { get; set; }
        public decimal Valor { get; set; }
        public bool PorContaDoEmitente { get; set; }

        /// <summary>
        /// Produces text such as "Frete: 7 - Data &lt;short date&gt; - &lt;carrier&gt;". The date
        /// follows the current culture, and a null carrier leaves the text ending in " - ".
        /// </summary>
        public override string ToString()
        {
            return "Frete: " + Codigo.ToString() + " - Data " + DataDespacho.ToShortDateString() + " - " + Transportadora?.ToString();
        }
    }
}
