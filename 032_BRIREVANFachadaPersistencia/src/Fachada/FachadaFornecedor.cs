/*
 * Hands supplier listing requests to a new MapeadorFornecedor on each call and returns its list
 * unchanged. The list is ordered by code, and the query upper-cases the names.
 */
using JalteTia.Distribuicao;
using System.Collections.Generic;
using BRIREVAN.FachadaPersistencia.Mapeadores;
using BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces;
using BRIREVAN.FachadaPersistencia.Fachada.Interfaces;
using BRIREVAN.FachadaPersistencia.Mapeadores.Interfaces;

namespace BRIREVAN.FachadaPersistencia.Fachada
{
    public class FachadaFornecedor : ObjetoRemotoAbstrato, IFachadaFornecedor
    {
        private IMapeadorFornecedor ObtenhaMapeadorFornecedor()
        {
            return new MapeadorFornecedor();
        }

        public IList<IFornecedor> ObtenhaFornecedores()
        {
            return ObtenhaMapeadorFornecedor().ObtenhaTodosFornecedores();
        }
    }
}
