/*
 * Persistent carrier with a name and a company. ToString gives code, dash and name, so code 5
 * yields "5 - " followed by Nome.
 */
using System;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.DominioProblema.Entidades
{
    [Serializable]
    public class Transportadora : ObjetoPersistente
    {
        public string Nome { get; set; }
        public Empresa Empresa { get; set; }

        public override string ToString()
        {
            return Codigo.ToString() + " - " + Nome;
        }
    }
}
