/*
 * Carries the company, issue date and an audit record used as MDFe parameters.
 */
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using System;

namespace GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal
{
    public class ParametrosMDFe
    {
        public IEmpresa Empresa { get; set; }
        public DateTime DataEmissao { get; set; }
        public AuditoriaMDFe Auditoria { get; set; }

        /// <summary>
        /// The company comes from CriadorConceitosEmpresa, as in MDFe, and the audit record starts
        /// empty, so neither is null.
        /// </summary>
        public ParametrosMDFe()
        {
            Empresa = CriadorConceitosEmpresa.CrieEmpresa();
            Auditoria = new AuditoriaMDFe();
        }
    }
}
