/*
 * Forwards reading and saving of barcode counts for a balance item to the mapper from
 * CriadorMapeadorEstoque.CrieMapeadorBalancoCodBarras, asked anew on each call. No proxy
 * controller is attached to the mapper.
 */
using System.Collections.Generic;
using JalteTia.Distribuicao;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Estoque;
using System.Collections;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Estoque;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Estoque;
using GalraRex.DominioProblema.Estoque;

namespace GalraRex.FachadaPersistencia.Fachadas.Estoque
{
    public class FachadaContagemItemCodigoBarras : ObjetoRemotoAbstrato, IFachadaContagemItemCodigoBarras
    {
        public IList<IContagemPorCodigoBarras> RetornaListaContagemCodigoBaras(IItemBalanco itemBalanco)
        {
            return MapeadorItemBalancoCodBarras().RetornaListaContagemCodigoBaras(itemBalanco);
        }

        /// <summary>
        /// Salva codigos de barra importados de um arquivo de texto.
        /// </summary>
        /// <param name="listaimpcodigobarras">Lista de contagens por código de barras que será salva.</param>
        public void Salvar(IList<IContagemPorCodigoBarras> listaimpcodigobarras)
        {
            // The whole imported list is handed over in one call, so the facade does no per-item
            // checking or filtering.
            MapeadorItemBalancoCodBarras().Salvar(listaimpcodigobarras);
        }

        /// <summary>
        /// Static and stateless; no mapper is kept between calls.
        /// </summary>
        private static IMapeadorItemBalancoCodBarras MapeadorItemBalancoCodBarras()
        {
            return CriadorMapeadorEstoque.CrieMapeadorBalancoCodBarras();
        }
    }
}
