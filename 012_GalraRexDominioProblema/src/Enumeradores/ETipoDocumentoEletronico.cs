
/*
 * Numbers the electronic fiscal document kinds from 1: NFe, NFCe, NFSe and CTe.
 */
namespace GalraRex.DominioProblema.Enumeradores
{
    public enum ETipoDocumentoEletronico
    {
        NFe = 1,
        NFCe = 2,
        NFSe = 3,
        CTe = 4
    }
}
