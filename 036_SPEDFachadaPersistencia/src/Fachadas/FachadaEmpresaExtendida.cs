/*
 * Exposes company lookups by delegating each call to a mapper obtained fresh from the mapper
 * creator, so no state is kept between calls.
 */
using System.Collections.Generic;
using JalteTia.Distribuicao;
using SPED.FachadaPersistencia.Mapeadores.Criadores;
using SPED.FachadaPersistencia.Mapeadores.Interfaces;
using SPED.PrototipoCriador.Interfaces.DominioProblema;
using SPED.PrototipoCriador.Interfaces.Fachada;

namespace SPED.FachadaPersistencia.Fachadas
{
    public class FachadaEmpresaExtendida : ObjetoRemotoAbstrato, IFachadaEmpresaExtendida
    {
        public IEmpresaExtendida ObtenhaEmpresaExtendida(long codigo)
        {
            return GetMapeadorEmpresaExtendida().ConsultarEmpresaExtendida(codigo);
        }


        public IList<IEmpresaExtendida> ObtenhaEmpresas()
        {
            return GetMapeadorEmpresaExtendida().ObtenhaEmpresas();
        }

        /// <summary>
        /// Only Codigo is read from the argument; the result is a new object with name and code
        /// from the database, or null when no company matches.
        /// </summary>
        public IEmpresaExtendida ObtenhaEmpresaExtendidaNomeCod(IEmpresaExtendida empresaExtendida)
        {
            return GetMapeadorEmpresaExtendida().ObtenhaEmpresaExtendidaNomeCod(empresaExtendida.Codigo);
        }


        private IMapeadorEmpresaExtendida GetMapeadorEmpresaExtendida()
        {
            return CriadorMapeadorEmpresaExtendida.CrieMapeadorEmpresaExtendida();
        }
    }
}
