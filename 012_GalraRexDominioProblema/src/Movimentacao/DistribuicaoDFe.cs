/*
 * Record of one document received through DFe distribution: its NSU and the last NSU, NFe number,
 * series, model, issue date, issuer name, total, key, CNPJ and XML text.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using System;

namespace GalraRex.DominioProblema.Movimentacao {
    public class DistribuicaoDFe : IDistribuicaoDFe {
        public long Codigo { get; set; }
        public long NSU { get; set; }
        public long UltimoNSU { get; set; }
        public string NumeroNFe { get; set; }
        public string SerieNFe { get; set; }
        public string ModeloNFe { get; set; }
        public DateTime DataEmissao { get; set; }
        public string NomeEmissor { get; set; }
        /// <summary>
        /// Uses decimal, while most amounts in these classes are double.
        /// </summary>
        public decimal TotalNFe { get; set; }
        /// <summary>
        /// Status, TipoDocumento and Operacao are raw integers; the class defines no values for
        /// them.
        /// </summary>
        public int Status { get; set; }
        public string ChaveNFe { get; set; }
        public string CNPJ { get; set; }
        public int TipoDocumento { get; set; }
        public int Operacao { get; set; }
        public string ArquivoXML { get; set; }
    }
}
