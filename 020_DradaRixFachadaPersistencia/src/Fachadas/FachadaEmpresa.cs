/*
 * Looks up one company by code, lists all companies, and steps a company's NFS-e number sequence
 * back by one. Each of these goes through a company mapper created anew for every call. The class
 * carries an InterfaceReferencia attribute that names IFachadaEmpresa.
 */
using System.Collections.Generic;
using JalteTia.Distribuicao;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Distribuicao.Interfaces;
using DradaRix.FachadaPersistencia.Mapeadores.Criadores;
using JalteTia.Anotadores.Criacao;

namespace DradaRix.FachadaPersistencia.Fachadas
{
    [InterfaceReferencia(typeof(IFachadaEmpresa))]
    public class FachadaEmpresa:ObjetoRemotoAbstrato,IFachadaEmpresa
    {
        public IEmpresa Consultar(long codigo)
        {
            return CriadorMapeadorEmpresa.CrieMapeadorEmpresa().Consultar(codigo);
        }

        public IList<IEmpresa> ObtenhaEmpresas()
        {
            return CriadorMapeadorEmpresa.CrieMapeadorEmpresa().ObtenhaEmpresas();
        }

        /// <summary>
        /// This method changes stored data rather than reading it, and the mapper performs the
        /// decrement.
        /// </summary>
        public void DiminuaUmNumeroNaSequenciaNfse(long codigoEmpresa)
        {
            CriadorMapeadorEmpresa.CrieMapeadorEmpresa().DiminuaUmNumeroNaSequenciaNfse(codigoEmpresa);
        }
    }
}
