/*
 * Holds the lens measurements for one eye at one position; all are strings, so signs and
 * formatting pass through unparsed.
 */
using JalreDex.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IDefinicaoOcular
    {
        #region Propriedades
        /// <summary>
        /// Typed as EPosicaoOcular, whereas IPosicaoOcular.Posicao uses EDefinicaoOcular.
        /// </summary>
        EPosicaoOcular Posicao { get; set; }
        long Codigo { get; set; }
        string ESF { get; set; }
        string CIL { get; set; }
        string Eixo { get; set; }
        string DNP { get; set; }
        string ALT { get; set; }
        string Curva { get; set; }
        string Diametro { get; set; }
        string Adicao { get; set; }
        #endregion
    }
}
