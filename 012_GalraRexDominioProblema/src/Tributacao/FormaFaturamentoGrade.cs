using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;

namespace GalraRex.DominioProblema.Tributacao
{
    /// <summary>
    /// Grade entry for a billing form, with code and description only.
    /// </summary>
    [Serializable]
    public class FormaFaturamentoGrade : IFormaFaturamentoGrade
    {
        public long Codigo { get; set; }

        public string Descricao { get; set; }
    }
}
