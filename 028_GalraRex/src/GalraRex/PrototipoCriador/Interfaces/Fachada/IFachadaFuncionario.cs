/*
 * Remote facade for staff lookups. It fetches one employee by code, or returns employee and seller
 * lists matched by a search value and an EFiltrosPesquisa. Sellers come back as IVendedor.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;

namespace GalraRex.PrototipoCriador.Interfaces.Fachada
{
    [ObjetoRemoto]
    public interface IFachadaFuncionario : IObjetoRemoto
    {
        IFuncionario ObtenhaFuncionario(long codigo);
        IList<IFuncionario> ObtenhaFuncionarios(string valor, EFiltrosPesquisa filtro);
        IList<IVendedor> ObtenhaVendedores(string valor, EFiltrosPesquisa filtro);
    }
}
