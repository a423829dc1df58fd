/*
 * One entry in the NFS-e control list. It links an outgoing invoice movement to its company, send
 * status, last error text and verification code.
 */
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao
{
    public interface ICentralNfse
    {
        long Codigo { get; set; }
        long CodMovimentCabecalhoNotaFiscalSaida { get; set; }
        string UltimoErro { get; set; }
        EStatusEnvioNfse StatusEnvio { get; set; }
        IEmpresa Empresa { get; set; }
        string CodigoVerificacao { get; set; }
    }
}
