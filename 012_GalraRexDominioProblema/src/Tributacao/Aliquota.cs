/*
 * Holds a named tax rate with its code and decimal value, without behaviour.
 */
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.DominioProblema.Tributacao
{
    [Serializable]
    public class Aliquota : IAliquota
    {
        public long Codigo { get; set; }

        public string Nome { get; set; }

        public decimal ValorAliquota { get; set; }
    }
}
