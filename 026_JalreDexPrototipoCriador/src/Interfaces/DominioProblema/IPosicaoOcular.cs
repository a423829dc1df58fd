/*
 * Pairs the right-eye and left-eye definitions under one position tagged with EDefinicaoOcular.
 */
using JalreDex.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IPosicaoOcular
    {
        EDefinicaoOcular Posicao { get; set; }
        IDefinicaoOcular OlhoDireito { get; set; }
        IDefinicaoOcular OlhoEsquerdo { get; set; }
    }
}
