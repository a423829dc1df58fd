/*
 * Declares lookup of a company by code, a listing of all companies, and a decrement of one
 * company's NFSe sequence by one.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using System.Collections.Generic;

namespace DradaRix.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorEmpresa
    {
        IEmpresa Consultar(long codigo);
        IList<IEmpresa> ObtenhaEmpresas();
        void DiminuaUmNumeroNaSequenciaNfse(long codigoEmpresa);
    }
}
