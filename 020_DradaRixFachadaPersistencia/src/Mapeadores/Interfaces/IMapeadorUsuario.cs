/*
 * Declares credential queries: a search by value under an EFiltrosPesquisa filter, a fetch by
 * code, and a check of whether a user code holds an ETipoPermissao.
 */
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Seguranca.Interfaces;

namespace DradaRix.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorUsuario
    {
        IList<ICredencial> ObtenhaCredenciais(string valor, EFiltrosPesquisa filtro);
        ICredencial ObtenhaCredencial(long codigo);
        bool VerifiquePermissao(long codigoUsuario, ETipoPermissao permissao);
    }
}
