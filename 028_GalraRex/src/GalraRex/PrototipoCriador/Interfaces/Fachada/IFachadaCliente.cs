/*
 * Remote customer facade that searches and fetches legacy customers and checks for open accounts.
 * It also inherits the IFachadaEmail operations, where codigoRelacionado then denotes a customer.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Papel;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;

namespace GalraRex.PrototipoCriador.Interfaces.Fachada
{
    [ObjetoRemoto]
    public interface IFachadaCliente : IObjetoRemoto, IFachadaEmail
    {
        IList<DominioProblema.IClienteLegado> ObtenhaClientesLegados(string valor, EFiltrosPesquisa filtro, ETipoCliente tipo);
        DominioProblema.IClienteLegado ObtenhaClienteLegado(long cliente);
        bool VerifiqueSeClientePossuiContasEmAberto(long codigoCliente);
    }
}
