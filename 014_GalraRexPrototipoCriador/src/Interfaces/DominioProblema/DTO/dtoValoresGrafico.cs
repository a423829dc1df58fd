/*
 * One chart point: a numeric value with its label and legend text.
 */
using System;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO
{
    public class dtoValoresGrafico
    {
        public double Valor { get; set; }
        public String Label { get; set; }
        public String Legenda { get; set; }
    }
}
