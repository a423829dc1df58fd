/*
 * Passes laboratory lookup, listing, save, update and delete to a laboratory mapper, returning
 * whatever the mapper returns. The mapper is fetched from the person-attribute creator on each
 * call.
 */
using System.Collections.Generic;
using JalteTia.Distribuicao;
using JalreDex.FachadaPersistencia.Mapeadores.Criadores;
using JalreDex.FachadaPersistencia.Mapeadores.Interfaces;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.Fachada;

namespace JalreDex.FachadaPersistencia.Fachadas
{
    public class FachadaLaboratorio : ObjetoRemotoAbstrato, IFachadaLaboratorio
    {
        #region IFachadaLaboratorio - Membros

        public ILaboratorio ObtenhaLaboratorio(ILaboratorio laboratorio)
        {
            // Only the Codigo of the given laboratory is used for the lookup and its other fields
            // are ignored, so the argument must not be null.
            return GetMapeadorLaboratorio().Consultar(laboratorio.Codigo);
        }

        public IList<ILaboratorio> ObtenhaLaboratorios()
        {
            // An argument-free call binds to this overload instead of the params one, and it hands
            // the mapper null in place of filter arguments.
            return GetMapeadorLaboratorio().ObtenhaTodos(null);
        }

        public IList<ILaboratorio> ObtenhaLaboratorios(params object[] args)
        {
            return GetMapeadorLaboratorio().ObtenhaTodos(args);

        }

        public ILaboratorio SalvarLaboratorio(ILaboratorio laboratorio)
        {
            return GetMapeadorLaboratorio().Salvar(laboratorio);
        }

        public ILaboratorio AlterarLaboratorio(ILaboratorio laboratorio)
        {
            return GetMapeadorLaboratorio().Alterar(laboratorio);
        }

        public bool ExcluirLaboratorio(ILaboratorio laboratorio)
        {
            return GetMapeadorLaboratorio().Excluir(laboratorio);
        }

        #endregion

        private IMapeadorLaboratorio GetMapeadorLaboratorio()
        {
            return CriadorMapeadorAtributosPessoa.CrieMapeadorLaboratorio();
        }
    }
}
