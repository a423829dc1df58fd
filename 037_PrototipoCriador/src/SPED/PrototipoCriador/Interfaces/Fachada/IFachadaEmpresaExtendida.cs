/*
 * Remote facade for reading extended companies: one by code, all as a list, or one looked up from
 * a company object passed in as the query.
 */
using JalteTia.Anotadores.Distribuicao;
using SPED.PrototipoCriador.Interfaces.DominioProblema;
using System.Collections.Generic;
using JalteTia.Distribuicao.Interfaces;

namespace SPED.PrototipoCriador.Interfaces.Fachada
{
    [ObjetoRemoto]
    public interface IFachadaEmpresaExtendida : IObjetoRemoto
    {
        IEmpresaExtendida ObtenhaEmpresaExtendida(long codigo);

        IList<IEmpresaExtendida> ObtenhaEmpresas();

        IEmpresaExtendida ObtenhaEmpresaExtendidaNomeCod(IEmpresaExtendida empresaExtendida);
    }
}
