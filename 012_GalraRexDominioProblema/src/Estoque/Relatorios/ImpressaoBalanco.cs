/*
 * Bundles what a balance report needs: the standard report object, the balance rows and the
 * product movements. The constructor fills all three with fresh, empty instances, so callers can
 * add rows without first creating the lists.
 */
using JalteTia.DominioProblema.Relatorio;
using System.Collections.Generic;
using GalraRex.DominioProblema.DTO;
namespace GalraRex.DominioProblema.Estoque.Relatorios
{
    public class ImpressaoBalanco
    {

        #region Atributos

        #endregion

        #region Propriedades

        public RelatorioPadrao RelatorioPadrao
        {
            get;
            set;
        }

        public List<dtoBalanco> Balancos
        {
            get;
            set;
        }
        public List<DTOMovimentacaoProduto> Movimentacoes 
        { 
            get; 
            set; 
        }

        #endregion

        #region Construtores
        public ImpressaoBalanco()
        {
            RelatorioPadrao = new RelatorioPadrao();
            Balancos = new List<dtoBalanco>();
            Movimentacoes = new List<DTOMovimentacaoProduto>();
        }
        #endregion
    }
}
