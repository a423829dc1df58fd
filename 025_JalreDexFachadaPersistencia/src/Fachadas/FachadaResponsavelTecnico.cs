/*
 * Handles responsible-technician records by forwarding to an IMapeadorResponsavelTecnico from
 * CriadorMapeadoresReceituarioOptico, requested again inside every method. Besides save, change,
 * delete and a params-filtered list, it offers the current technician through
 * ObtenhaResponsavelTecnicoVigente. How the current technician is chosen is decided inside the
 * mapper.
 */
using System.Collections.Generic;
using JalteTia.Distribuicao;
using JalreDex.FachadaPersistencia.Mapeadores.Criadores;
using JalreDex.FachadaPersistencia.Mapeadores.Interfaces;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.Fachada;

namespace JalreDex.FachadaPersistencia.Fachadas
{
    public class FachadaResponsavelTecnico : ObjetoRemotoAbstrato, IFachadaResponsavelTecnico
    {
        #region IFachadaResponsavelTecnico Members

        public IResponsavelTecnico ObtenhaResponsavelTecnicoVigente()
        {
            return GetMapeadorResponsavelTecnico().ObtenhaResponsavelTecnicoVigente();
        }
        public IResponsavelTecnico ObtenhaResponsavelTecnico(IResponsavelTecnico responsavelTecnico)
        {
            // A lookup by an existing instance goes to the mapper's Consultar, not to a method
            // with the facade's name.
            return GetMapeadorResponsavelTecnico().Consultar(responsavelTecnico);
        }

        public void SalvarResponsavelTecnico(IResponsavelTecnico responsavelTecnico)
        {
            GetMapeadorResponsavelTecnico().Salvar(responsavelTecnico);
        }

        public void AlterarResponsavelTecnico(IResponsavelTecnico responsavelTecnico)
        {
            GetMapeadorResponsavelTecnico().Alterar(responsavelTecnico);            
        }

        public bool ExcluirResponsavelTecnico(IResponsavelTecnico responsavelTecnico)
        {
            // The success flag comes directly from the mapper.
            return GetMapeadorResponsavelTecnico().Excluir(responsavelTecnico);
        }

        public IList<IResponsavelTecnico> ObtenhaResponsaveisTecnicos(params object[] args)
        {
            // The args array is passed on as one array, not element by element.
            return GetMapeadorResponsavelTecnico().ObtenhaResponsaveisTecnicos(args);
        }
        #endregion

        #region

        private IMapeadorResponsavelTecnico GetMapeadorResponsavelTecnico()
        {
            return CriadorMapeadoresReceituarioOptico.CrieMapeadorResponsavelTecnico();
        }

        #endregion
    }
}
