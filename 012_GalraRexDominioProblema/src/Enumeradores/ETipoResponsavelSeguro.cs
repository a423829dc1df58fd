/*
 * Who bears the insurance: the issuer (1) or the contracting party (2).
 */
namespace GalraRex.DominioProblema.Enumeradores
{
    public enum ETipoResponsavelSeguro
    {
        Emitente = 1,
        Contratante = 2,
    }
}
