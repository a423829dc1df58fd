using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using System;

namespace JalreDex.PrototipoCriador.Interfaces.DominioProblema
{
    /// <summary>
    /// A laboratory mapped onto a branch row. It is cloneable so it can be copied into an order.
    /// </summary>
    public interface ILaboratorio: ICloneable
    {
        #region Propriedades
        /// <summary>
        /// Coluna FILIALS_CODIGO
        /// </summary>
        long Codigo { get; set; }
        
        /// <summary>
        /// Coluna PESS_COD
        /// </summary>
        IPessoa Pessoa { get; set; }
        
        /// <summary>
        /// Coluna FILIALS_ATIVIDADE
        /// </summary>
        string RamoAtividade { get; set; }
        
        /// <summary>
        /// Coluna FILIALS_RESP_TECN
        /// </summary>
        IPessoa Responsavel { get; set; }

        /// <summary>
        /// Coluna VW_FILIAIS.NOME
        /// </summary>
        string Nome { get; }
        #endregion
    }
}
