/*
 * Serializable bank record that pairs a numeric code with a name, exposed through IBanco.
 */
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.DominioProblema.Financeiro
{
    [Serializable]
    public class Banco : IBanco
    {
        public long Codigo { get; set; }
        public string Nome { get; set; }
        
    }
}
