/*
 * Holds a stock quantity as a double.
 */
using System;

namespace ForcaDeVendas.DominioProblema.Entidades
{
    [Serializable]
    public class Estoque
    {
        public double Quantidade { get; set; }
    }
}
