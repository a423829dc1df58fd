/*
 * Hands the chosen product groups to a new MapeadorProduto on each call and returns the products
 * of those groups. The list must not be null, because the mapper reads every group's code.
 */
using JalteTia.Distribuicao;
using System.Collections.Generic;
using BRIREVAN.FachadaPersistencia.Mapeadores;
using BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces;
using BRIREVAN.FachadaPersistencia.Fachada.Interfaces;
using BRIREVAN.FachadaPersistencia.Mapeadores.Interfaces;

namespace BRIREVAN.FachadaPersistencia.Fachada
{
    public class FachadaProduto : ObjetoRemotoAbstrato, IFachadaProduto
    {
        public IList<IProduto> ObtenhaTodosProduto(IList<IGrupoProduto> gruposSelecionados)
        {
            return ObtenhaMapeadorProduto().ObtenhaTodosProduto(gruposSelecionados);
        }
        private IMapeadorProduto ObtenhaMapeadorProduto()
        {
            return new MapeadorProduto();
        }
    }
}
