/*
 * Looks up electronic invoices by identifier string, as a remote object, through a mapper created
 * anew on each call.
 */
using JalteTia.Distribuicao;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;

namespace GalraRex.FachadaPersistencia.Fachadas.Movimentacao
{
    public class FachadaNotaFiscalEletronica : ObjetoRemotoAbstrato, IFachadaNotaFiscalEletronica
    {
        public INotaFiscalEletronica ObtenhaNotaFiscal(string id)
        {
            return ObtenhaMapeadorNotaFiscalEltronica().ObtenhaNotaFiscal(id);
        }

        /// <summary>
        /// The creator builds a fresh mapper every time; nothing is cached in the facade.
        /// </summary>
        private IMapeadorNotaFiscalEletronica ObtenhaMapeadorNotaFiscalEltronica()
        {
            return CriadorMapeadorNotaFiscal.CrieNotaFiscalEletronica();
        }
    }
}
