/*
 * Remote supplier facade with a single-supplier lookup and two ObtenhaFornecedores overloads, one
 * of them adding an EFiltrosPesquisa. It also inherits the IFachadaEmail operations, where
 * codigoRelacionado denotes a supplier.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;

namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Papel
{
    [ObjetoRemoto]
    public interface IFachadaFornecedor : IObjetoRemoto, IFachadaEmail
    {
        IList<IFornecedor> ObtenhaFornecedores(string valor, EFiltrosPesquisa filtro);
        IFornecedor ObtenhaFornecedor(long codigo);
        IList<IFornecedor> ObtenhaFornecedores(string valor);
    }
}
