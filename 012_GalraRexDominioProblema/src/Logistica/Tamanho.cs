/*
 * Serializable size with a code and a description. Its text form is the description alone, which
 * is null if unset.
 */
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;

namespace GalraRex.DominioProblema.Logistica
{
    [Serializable]
    public class Tamanho : ITamanho
    {
        public long Codigo { get; set; }
        public string Descricao { get; set; }

        public override string ToString()
        {
            return this.Descricao;
        }
    }
}
