/*
 * Holds visual acuity as free-text strings: one OD/OE pair each for glasses, no glasses and
 * contact lenses, with no parsing or range checks.
 */
namespace JalreDex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IAcuidadeVisual
    {
        #region Propriedades
        long Codigo { get; set; }
        string OculosOD { get; set; }
        string OculosOE { get; set; }
        string SemOculosOD { get; set; }
        string SemOculosOE { get; set; }
        string LenteContatoOD { get; set; }
        string LenteContatoOE { get; set; }
        #endregion
    }
}
