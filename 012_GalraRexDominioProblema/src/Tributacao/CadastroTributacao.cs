/*
 * Holds a tax registration's code and description; FormaFaturamento matches tax properties by this
 * code.
 */
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.DominioProblema.Tributacao
{
    [Serializable]
    public class CadastroTributacao: ICadastroTributacao
    {
        public long Codigo { get; set; }

        public string Descricao { get; set; }
    }
}
