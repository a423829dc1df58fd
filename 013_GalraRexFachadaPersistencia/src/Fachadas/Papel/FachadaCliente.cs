/*
 * Serves lookups of legacy clients and the check for open accounts through IFachadaCliente,
 * sending each call to an IMapeadorClienteLegado from CriadorMapeadorClienteLegado.Crie.
 * FachadaCliente is partial, and its email operations are declared in the part that implements
 * IFachadaEmail. The class keeps no fields, so each call gets its own mapper.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Anotadores.Criacao;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Distribuicao;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Papel;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.FachadaPersistencia.Fachadas.Papel
{
    [InterfaceReferencia(typeof(IFachadaCliente))]
    public partial class FachadaCliente : ObjetoRemotoAbstrato, IFachadaCliente
    {
        private IMapeadorClienteLegado MapeadorClienteLegado()
        {
            return CriadorMapeadorClienteLegado.Crie();
        }

        /// <summary>
        /// Uses the DradaRix filter enum by its full name, because both imported Enumeradores
        /// namespaces are in scope here.
        /// </summary>
        public IList<IClienteLegado> ObtenhaClientesLegados(string valor, DradaRix.PrototipoCriador.Uteis.Enumeradores.EFiltrosPesquisa filtro, ETipoCliente tipo)
        {
            // The search value, filter and client type go to the mapper unchanged, so any handling
            // of an empty valor happens there.
            return MapeadorClienteLegado().ObtenhaClientes(valor, filtro, tipo);
        }

        public IClienteLegado ObtenhaClienteLegado(Int64 codigo)
        {
            return MapeadorClienteLegado().ObtenhaCliente(codigo);
        }

        public bool VerifiqueSeClientePossuiContasEmAberto(long codigoCliente)
        {
            // The boolean comes straight from the mapper, and nothing here defines what counts as
            // an open account.
            return MapeadorClienteLegado().VerifiqueSeClientePossuiContasEmAberto(codigoCliente);
        }
    }
}
