/*
 * Contract for reading the IMarca brands already synchronized and for synchronizing a brand list
 * along with separate lists of inserted and removed brands.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Ecommerce
{
    public interface IMapeadorSincronizacoesEcommerce
    {
        IList<IMarca> ObtenhaMarcasSincronizadas();

        void SincronizarMarcas(IList<IMarca> marcas, IList<IMarca> inseridas, IList<IMarca> excluidas);
    }
}
