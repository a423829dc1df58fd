/*
 * Stores one dated history entry of a service order; it is cloneable through ICloneable, whose
 * Clone returns object and must be cast.
 */
using System;

namespace JalreDex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IHistorico: ICloneable
    {
        #region Propriedades
        DateTime? DataOcorrencia { get; set; }

        string Descricao { get; set; }
        
        long Codigo { get; set; }
        
        IOrdemServico OrdemServico { get; set; }
        #endregion
    }
}
