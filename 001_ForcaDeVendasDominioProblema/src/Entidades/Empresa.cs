/*
 * Persistent company with a name. ToString gives code, dash and name, so code 1 yields "1 - " plus
 * Nome.
 */
using System;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.DominioProblema.Entidades
{
    [Serializable]
    public class Empresa : ObjetoPersistente
    {
        public string Nome { get; set; }

        public override string ToString()
        {
            return Codigo.ToString() + " - " + Nome;
        }
    }
}
