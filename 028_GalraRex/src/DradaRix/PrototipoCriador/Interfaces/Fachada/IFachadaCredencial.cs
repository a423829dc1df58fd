/*
 * Remote facade over ICredencial: a search taking a string value with an EFiltrosPesquisa filter,
 * a lookup by code, and a bool permission check for a user code against an ETipoPermissao.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using JalteTia.Seguranca.Interfaces;
using System.Collections.Generic;

namespace DradaRix.PrototipoCriador.Interfaces.Fachada
{
    [ObjetoRemoto]
    public interface IFachadaCredencial : IObjetoRemoto
    {
        IList<ICredencial> ObtenhaCredenciais(string valor, EFiltrosPesquisa filtro);
        
        ICredencial ObtenhaCredencial(long codigo);

        bool VerifiquePermissao(long codigoUsuario, ETipoPermissao permissao);
    }
}
