/*
 * Declares persistence calls keyed by plain int and string values. It returns email arrays by
 * supplier or client and email type, and the registered service CNAE codes. A void call and a
 * string-returning call share one int sequence.
 */
namespace GalraRex.PrototipoCriador.Interop
{
    public interface IServicoPersistenciaInterop
    {
        string[] ObtenhaEmailsDoFornecedor(int codigoFornecedor, string tipoEmail);
        string[] ObtenhaEmailsDoCliente(int codigoCliente, string tipoEmail);
        string[] ObtenhaCnaesServicoCadastrados();
        void CalculeRetencaoServico(int sequencia);
        string ObtenhaRetencaoServico(int sequencia);
    }
}
