/*
 * Groups retained tax items for one client and period with an accumulated value. Equals matches
 * any IRetencaoServico by code.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;

namespace GalraRex.DominioProblema.Tributacao
{
    [Serializable]
    public class RetencaoServico : IRetencaoServico
    {
        public long Codigo { get; set; }

        public ICliente Cliente { get; set; }

        public DateTime Periodo { get; set; }

        public double ValorAcumulado { get; set; }

        /// <summary>
        /// The list is not created here, so it stays null until assigned.
        /// </summary>
        public IList<IItemRetencaoServico> ItensRetencaoServico { get; set; }

        public override string ToString()
        {
            // Shows only ValorAcumulado in current culture format.
            return ValorAcumulado.ToString();
        }

        public override bool Equals(object obj)
        {
            return obj is IRetencaoServico && (obj as IRetencaoServico).Codigo.Equals(Codigo); 
        }
    }
}
