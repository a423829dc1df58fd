/*
 * Remote contract that reads the brands already synchronized and submits a brand list together
 * with separate inserted and removed lists.
 */
namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Ecommerce
{
    using System.Collections.Generic;
    using DominioProblema.Logistica;
    using JalteTia.Distribuicao.Interfaces;

    public interface IFachadaSincronizacoesEcommerce : IObjetoRemoto
    {
        IList<IMarca> ObtenhaMarcasSincronizadas();
        void SincronizarMarcas(IList<IMarca> marcas, IList<IMarca> inseridas, IList<IMarca> exlcuidas);
    }
}
