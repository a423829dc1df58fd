/*
 * Records one check of a service order by a technical manager, with a date, an approval status, a
 * note and a digital signature string.
 */
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using System;

namespace JalreDex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IConferenciaOS
    {
        /// <summary>
        /// Coluna NOFM_SERIE
        /// </summary>
        IOrdemServico OrdemServico { get; set; }
        IResponsavelTecnico ResponsavelTecnico { get; set; }
        /// <summary>
        /// Coluna NFISCC_DATA
        /// </summary>
        DateTime DataConferencia { get; set; }

        /// <summary>
        /// Uses EStatusAprovacaoOrdemServico, an enum separate from the order's own
        /// EStatusOrdemServico.
        /// </summary>
        EStatusAprovacaoOrdemServico Status { get; set; }        
        
        /// <summary>
        /// Coluna NFISCC_OBS
        /// </summary>
        string Observacao { get; set; }
        
        string AssinaturaDigital { get; set; }
    }
}
