/*
 * Serializable record of one Nfse send: the code of the linked outgoing invoice header, the send
 * status, the last error text and a verification code.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.DominioProblema.Movimentacao {
    /// <summary>
    /// With binary serialization, the object stored in Empresa must itself be serializable.
    /// </summary>
    [System.Serializable]
    public class CentralNfse : ICentralNfse {
        public long Codigo { get; set; }
        public long CodMovimentCabecalhoNotaFiscalSaida { get; set; }
        public string UltimoErro { get; set; }
        public EStatusEnvioNfse StatusEnvio { get; set; }
        public IEmpresa Empresa { get; set; }
        public string CodigoVerificacao { get; set; }
    }
}
