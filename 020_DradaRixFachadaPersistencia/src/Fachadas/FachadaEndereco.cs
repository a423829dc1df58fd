/*
 * Serves address-related lookups (addresses, phones, countries, states, cities and neighbourhoods)
 * by forwarding each call to a mapper. Phones use the telephone mapper and everything else uses
 * the address mapper, both taken from CriadorMapeadorAtributosPessoa on every call. The params
 * arrays are passed on as they arrive, so the mappers decide what they filter by. A call with no
 * arguments hands over an empty array, not null.
 */
using DradaRix.FachadaPersistencia.Mapeadores.Criadores;
using DradaRix.FachadaPersistencia.Mapeadores.Interfaces;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using System.Collections.Generic;

namespace DradaRix.FachadaPersistencia.Fachadas
{
    public class FachadaEndereco : ObjetoRemotoAbstrato, IFachadaEndereco
    {
        public IEndereco ObtenhaEndereco(IEndereco endereco)
        {
            return this.ObtenhaMapeador().ObtenhaEndereco(endereco);
        }

        /// <summary>
        /// This is the only method here that bypasses ObtenhaMapeador and asks the creator for the
        /// telephone mapper directly.
        /// </summary>
        public IList<ITelefone> ObtenhaTelefones(params ITelefone[] args)
        {
            return CriadorMapeadorAtributosPessoa.CrieMapeadorTelefone().ObtenhaTodos(args);
        }

        public IList<IPais> ObtenhaPaises()
        {
            return ObtenhaMapeador().ObtenhaPaises();
        }

        public IList<IEstado> ObtenhaEstados(params IPais[] args)
        {
            return ObtenhaMapeador().ObtenhaEstados(args);
        }

        public IList<ICidade> ObtenhaCidades(params IEstado[] args)
        {
            return ObtenhaMapeador().ObtenhaCidades(args);
        }

        public IList<IEndereco> ObtenhaEnderecos(params object[] args)
        {
            return ObtenhaMapeador().ObtenhaEnderecos(args);
        }

        public IList<IBairro> ObtenhaBairros(params object[] args)
        {
            return this.ObtenhaMapeador().ObtenhaBairros(args);
        }

        private IMapeadorEndereco ObtenhaMapeador()
        {
            return CriadorMapeadorAtributosPessoa.CrieMapeadorEndereco();
        }
    }
}
