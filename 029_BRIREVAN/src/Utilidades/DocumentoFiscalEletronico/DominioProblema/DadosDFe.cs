/*
 * Carries the inputs for fiscal-document calls: either an NFS-e to issue with its company code, or
 * a query by number range, series, access key or issue-date range.
 */
using System;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces.NFSe;

namespace BRIREVAN.Utilidades.DocumentoFiscalEletronico.DominioProblema
{
    public class DadosEmissaoDFe : IDadosEmissaoDFe
    {
        public INFSe NFSe { get; set; }
        public string CodigoEmpresa { get; set; }
    }

    public class DadosConsultaDFe : IDadosConsultaDfe
    {
        public string CodigoEmpresa { get; set; }
        public string CnpjEmpresa { get; set; }
        public string CnpjEmissor { get; set; }
        public int NumeroInicial { get; set; }
        public int NumeroFinal { get; set; }
        public string Serie { get; set; }
        public string ChaveAcesso { get; set; }
        /// <summary>
        /// Dates that are never set stay DateTime.MinValue and numbers stay 0, since neither type
        /// is nullable.
        /// </summary>
        public DateTime DataEmissaoInicial { get; set; }
        public DateTime DataEmissaoFinal { get; set; }
    }
}
