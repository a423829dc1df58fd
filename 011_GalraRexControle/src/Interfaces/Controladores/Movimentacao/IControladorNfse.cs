/*
 * Declares controller operations: a void GerarBoleto that takes HTML, a document number and a top
 * margin as strings, and string-returning calls keyed either by movement and company ids
 * (ConsultarNota also takes a series) or by interop objects for e-mail and emission.
 */
using GalraRex.Controle.Controladores.Interopabilidade.interfaces;

namespace GalraRex.Controle.Interfaces.Controladores.Movimentacao
{
    public interface IControladorNfse
    {
        void GerarBoleto(string html, string numeroDocumento, string margemSuperior);
        string GerarRps(int movimentacao, int empresa);
        string AbrirDanfe(int movimentacao, int empresa);
        string EnviarEmail(IEmailNfseInterop emailInterop);
        string ConsultarNota(int movimentacao, int empresa, string serie);
        string EmitirNota(IMovimentacaoNfseInterop movimentacao);
    }
}
