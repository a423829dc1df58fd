/*
 * Holds the service withholding for one client and period, with an accumulated value and one item
 * per tax type.
 */
using System;
using System.Collections.Generic;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao
{
    public interface IRetencaoServico
    {
        long Codigo { get; set; }

        ICliente Cliente { get; set; }

        DateTime Periodo { get; set; }

        double ValorAcumulado { get; set; }

        IList<IItemRetencaoServico> ItensRetencaoServico { get; set; }
    }
}
