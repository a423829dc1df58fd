/*
 * Remote facade for companies: one by code, all as a list, and a call that acts on a company's
 * NFSe sequence by code and returns nothing.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using System.Collections.Generic;

namespace DradaRix.PrototipoCriador.Interfaces.Fachada
{
    [ObjetoRemoto]
    public interface IFachadaEmpresa : IObjetoRemoto
    {
        IEmpresa Consultar(long codigo);

        IList<IEmpresa> ObtenhaEmpresas();

        void DiminuaUmNumeroNaSequenciaNfse(long codigoEmpresa);
    }
}
