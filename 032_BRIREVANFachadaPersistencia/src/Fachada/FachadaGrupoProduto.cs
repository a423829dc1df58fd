/*
 * Hands product-group listing requests to a new MapeadorGrupoProduto on each call and returns the
 * groups sorted by name. FachadaProduto takes such groups as its selection.
 */
using JalteTia.Distribuicao;
using System.Collections.Generic;
using BRIREVAN.FachadaPersistencia.Mapeadores;
using BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces;
using BRIREVAN.FachadaPersistencia.Fachada.Interfaces;
using BRIREVAN.FachadaPersistencia.Mapeadores.Interfaces;

namespace BRIREVAN.FachadaPersistencia.Fachada
{
    public class FachadaGrupoProduto : ObjetoRemotoAbstrato, IFachadaGrupoProduto
    {
        public IList<IGrupoProduto> ObtenhaTodosGrupoProduto()
        {
            return ObtenhaMapeadorGrupoProduto().ObtenhaTodosGrupoProduto();
        }
        private IMapeadorGrupoProduto ObtenhaMapeadorGrupoProduto()
        {
            return new MapeadorGrupoProduto();
        }
    }
}
