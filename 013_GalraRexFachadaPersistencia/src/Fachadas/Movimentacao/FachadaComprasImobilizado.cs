/*
 * Forwards queries on fixed-asset purchases, and the insertion and deletion of ICMS appropriation
 * installments, to a MapeadorComprasImobilizado created with new on every call. The class has no
 * base class, interface or fields, and passes back the mapper's Retorno results unchanged.
 */
using System.Collections.Generic;
using GalraRex.DominioProblema.BemImobilizado;
using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Movimentacao;
using JalteTia.DominioProblema;

namespace GalraRex.FachadaPersistencia.Fachadas.Movimentacao
{
    public class FachadaComprasImobilizado
    {
        public List<CompraMercadoria> ObterComprasMercadoriaBensImobilizado(ConsultaCompras consulta)
        {
            return new MapeadorComprasImobilizado().ObterComprasMercadoriaBensImobilizado(consulta);
        }

        #region Parcelar Apropriação de ICMS

        public Retorno InserirParcelamentoApropriacaoICMS(List<ParcelaApropriacaoICMS> parcelas)
        {
            return new MapeadorComprasImobilizado().InserirParcelamentoApropriacaoICMS(parcelas);
        }

        /// <summary>
        /// Deletion is keyed by the item code alone, not by any single installment.
        /// </summary>
        public Retorno ExcluirParcelamentoApropriacaoICMS(long codigoItem)
        {
            return new MapeadorComprasImobilizado().ExcluirParcelamentoApropriacaoICMS(codigoItem);
        }

        #endregion
    }
}
