/*
 * Exposes e-commerce brand synchronization as a remote object: it reads the brands already
 * synchronized and applies a synchronization, each through a mapper obtained from
 * CriadorMapeadorSincronizacoesEcommerce on every call.
 */
using System.Collections.Generic;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Ecommerce;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Ecommerce;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Ecommerce;

namespace GalraRex.FachadaPersistencia.Fachadas.Ecommerce
{
    public class FachadaSincronizacoesEcommerce : JalteTia.Distribuicao.ObjetoRemotoAbstrato , IFachadaSincronizacoesEcommerce
    {
        public IList<IMarca> ObtenhaMarcasSincronizadas() 
        {
            return ObtenhaMapeadorSinconizacoesEcommerce().ObtenhaMarcasSincronizadas();
        }

        /// <summary>
        /// Passes the full brand list together with the inserted and excluded lists, in that order;
        /// the mapper decides how they are combined.
        /// </summary>
        public void SincronizarMarcas(IList<IMarca> marcas, IList<IMarca> inseridas, IList<IMarca> excluidas) 
        {
            ObtenhaMapeadorSinconizacoesEcommerce().SincronizarMarcas(marcas, inseridas, excluidas);
        }

        private IMapeadorSincronizacoesEcommerce ObtenhaMapeadorSinconizacoesEcommerce()
        {
            return CriadorMapeadorSincronizacoesEcommerce.CrieMapeadorSincronizacoesEcommerce();
        }
    }
}
