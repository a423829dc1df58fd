/*
 * Persistent city entity holding a name and a numeric municipality code.
 */
using System;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.DominioProblema.Entidades
{
    [Serializable]
    public class Cidade : ObjetoPersistente
    {
        public string Nome { get; set; }
	    public long CodigoMunicipio { get; set; }
    }
}
