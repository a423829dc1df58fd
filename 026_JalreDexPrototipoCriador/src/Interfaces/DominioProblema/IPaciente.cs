using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using System.Collections.Generic;

namespace JalreDex.PrototipoCriador.Interfaces.DominioProblema
{
    /// <summary>
    /// A patient record. Pessoa may be the responsible adult when the patient is a minor.
    /// </summary>
    public interface IPaciente
    {
        #region Propriedades
        /// <summary>
        /// Coluna CLIENTE_PESS
        /// </summary>
        long Codigo { get; set; }
        
        /// <summary>
        /// Coluna PESS_COD ou PESS_COD_RESP (caso seja menor de idade)
        /// </summary>
        IPessoa Pessoa { get; set; }

        IList<IAtributoPaciente> Atributos{ get; set; }

        /// <summary>
        /// Coluna VW_PACIENTE.NOME
        /// </summary>
        string Nome { get; }
        #endregion
    }
}
