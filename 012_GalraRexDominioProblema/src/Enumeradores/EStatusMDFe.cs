
/*
 * Lists MDFe states from 0 to 6, with authorised documents split into closed and not closed.
 */
namespace GalraRex.DominioProblema.Enumeradores
{
    public enum EStatusMDFe
{
    Pendente = 0,
    AutorizadoNaoEncerrado = 1,
    AutorizadoEncerrado = 2,
    Cancelado = 3,
    ArquivoEmProcessamento = 4,
    ArquivoRejeitado = 5,
    Excluido = 6,
}
}
