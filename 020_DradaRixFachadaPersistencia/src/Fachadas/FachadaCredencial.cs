/*
 * Offers user credential searches, single lookups and menu permission checks as a remote facade.
 * Each call gets a user mapper from CriadorMapeadorUsuario and forwards its arguments unchanged,
 * so filtering, company scoping and permission rules all live in that mapper.
 */
using System.Collections.Generic;
using DradaRix.FachadaPersistencia.Mapeadores.Criadores;
using DradaRix.FachadaPersistencia.Mapeadores.Interfaces;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using JalteTia.Seguranca.Interfaces;

namespace DradaRix.FachadaPersistencia.Fachadas
{
    public class FachadaCredencial : ObjetoRemotoAbstrato, IFachadaCredencial
    {
        private IMapeadorUsuario MapeadorUsuario()
        {
            return CriadorMapeadorUsuario.Crie();
        }

        public IList<ICredencial> ObtenhaCredenciais(string valor, 
                                                     EFiltrosPesquisa filtro)
        {
            return MapeadorUsuario().ObtenhaCredenciais(valor, filtro); 
        }

        public ICredencial ObtenhaCredencial(long codigo)
        {
            return MapeadorUsuario().ObtenhaCredencial(codigo); 
        }

        /// <summary>
        /// Nothing is cached here, so each permission check reaches the mapper again.
        /// </summary>
        public bool VerifiquePermissao(long codigoUsuario, ETipoPermissao permissao)
        {
            return MapeadorUsuario().VerifiquePermissao(codigoUsuario, permissao); 
        }
    }
}
