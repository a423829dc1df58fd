using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using System.Collections.Generic;

namespace JalreDex.PrototipoCriador.Interfaces.DominioProblema
{
    /// <summary>
    /// A prescriber mapped onto a doctors row, with a registration number and a list of clinics.
    /// </summary>
    public interface IPrescritor
    {
        long Codigo { get; set; }

        /// <summary>
        /// Coluna MEDICOS_ESPEC
        /// </summary>
        string Especialidade { get; set; }
        
        /// <summary>
        /// Coluna MEDICOS_ESTAB
        /// </summary>
        string Estabeleciemnto { get; set; }
        
        /// <summary>
        /// Coluna NUM_CONSELHO
        /// </summary>
        string RegOrgao { get; set; }
        
        /// <summary>
        /// Coluna PESS_COD
        /// </summary>
        IPessoa Pessoa { get; set; }

        /// <summary>
        /// The reverse side of IClinica.Prescritor.
        /// </summary>
        IList<IClinica> Clinicas { get; set; }

        /// <summary>
        /// Coluna VW_MEDICOS.NOME
        /// </summary>
        string Nome { get; }
    }
}
