/*
 * Saves a batch of automatic postings by passing the whole list to the
 * IMapeadorLancamentoAutomatico that CriadorMapeadorLancamentoAutomatico.Crie returns.
 */
using System.Collections.Generic;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using JalteTia.Distribuicao;

namespace GalraRex.FachadaPersistencia.Fachadas.Movimentacao
{
    public class FachadaLancamentoAutomatico : ObjetoRemotoAbstrato, IFachadaLancamentoAutomatico
    {
        private IMapeadorLancamentoAutomatico ObtenhaMapeador()
        {
            return CriadorMapeadorLancamentoAutomatico.Crie();
        }

        /// <summary>
        /// The public SalvarLancamentoAutomatico calls the mapper's SalveLancamentoAutomatico, and
        /// the list is not checked here for null or for being empty.
        /// </summary>
        public void SalvarLancamentoAutomatico(IList<ILancamentoAutomatico> listaLancamentoAutomaticos)
        {
            ObtenhaMapeador().SalveLancamentoAutomatico(listaLancamentoAutomaticos);
        }
    }
}
