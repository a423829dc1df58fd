/*
 * Joins a service order to its prescription, laboratory, stock movement, products, traceability
 * and history, and adds get-only display names. IHistorico and IRastreabilidade each point back to
 * their order, so the order and its lists form a two-way graph. That graph matters when the order
 * is copied through ICloneable, which does not say whether a copy is deep or shallow.
 */
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IOrdemServico: ICloneable
    {
        #region Propriedades
        /// <summary>
        /// Coluna NOSS_NUM
        /// </summary>
        long Codigo { get; set; }

        string Descricao { get; set; }

        DateTime? Data { get; set; }
        
        DateTime? DataEnvio { get; set; }
                
        DateTime? DataPrevisao { get; set; }
        
        /// <summary>
        /// The forecast time is its own nullable DateTime beside DataPrevisao, so the date and the
        /// time can each be set or left null independently.
        /// </summary>
        DateTime? HoraPrevisao { get; set; }
        
        DateTime? DataRetorno { get; set; }
        
        DateTime? DataEntrega { get; set; }

        DateTime? DataAceiteRespTecnico { get; set; }
        
        EStatusOrdemServico Status { get; set; }
        /// <summary>
        /// Coluna nfism_obs
        /// </summary>
        string Observacao { get; set; }

        #region Perspectiva
        //Prescrição
        IPrescricao Prescricao { get; set; }
        bool UtilizaCopiaPrescricao { get; set; }
        
        //Laboratório
        ILaboratorio Laboratorio { get; set; }
        #endregion

        #region Perspectiva arquitetural
        IMovimentacao Movimentacao { get; set; }
        IList<IHistorico> Historico { get; set; }
        /// <summary>
        /// Get-only: the list reference can't be replaced, though IList still exposes Add and
        /// Remove on it.
        /// </summary>
        IList<IProduto> Produtos { get; }
        IList<IRastreabilidade> Rastreabilidades { get; set; }

        string DescricaoStatusOrdemServico { get; }
        string NomeCliente { get; }
        string NomePrescritor { get; }
        string RegOrgaoPrescritor { get; }
        string NomeLaboratorio { get; }
        string NomeVendedor { get; }
        string NomePaciente { get; }        
        #endregion
        #endregion
    }
}
