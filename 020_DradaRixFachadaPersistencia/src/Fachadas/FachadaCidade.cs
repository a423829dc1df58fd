/*
 * Exposes city lookups and the Setec municipality list as a remote facade, passing each call
 * straight on to a persistence mapper. City queries and the Setec code update go through the city
 * mapper, while the municipality list comes from a separate Setec mapper. Each call asks a static
 * creator for its mapper, and the facade keeps no state between calls.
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
    public class FachadaCidade : ObjetoRemotoAbstrato, IFachadaCidade
    {
        public ICidade ObtenhaCidadePorCidadeEstado(string cidade, string estado)
        {
            return this.ObtenhaMapeador().ObtenhaCidadePorCidadeEstado(cidade, estado);
        }

        public ICidade ObtenhaCidade(long codigo)
        {
            return this.ObtenhaMapeador().ObtenhaCidade(codigo);
        } 

        private IMapeadorCidade ObtenhaMapeador()
        {
            return CriadorMapeadorAtributosPessoa.CrieMapeadorCidade();
        }

        public IList<IMunicipioSetec> ObtenhaListaMunicipiosSetec()
        {
            return ObtenhaMapeadorMunicipioSetec().ObtenhaMunicipiosSetec();
        }

        /// <summary>
        /// Runs on the city mapper, not on the Setec mapper that ObtenhaListaMunicipiosSetec uses.
        /// </summary>
        public void AtualizeCodigoMunicipioSetec()
        {
            this.ObtenhaMapeador().AtualizeCodigoMunicipioSetec();
        }

        private IMapeadorMunicipioSetec ObtenhaMapeadorMunicipioSetec()
        {
            return CriadorMapeadorMunicipioSetec.CrieMapeadorMunicipioSetec();
        }
        

            
    }
} 
