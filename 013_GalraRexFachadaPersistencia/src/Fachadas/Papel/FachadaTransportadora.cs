/*
 * Looks up carriers through IFachadaTransportadora, either one by code or a list by search value
 * and filter. Each call gets an IMapeadorTransportadora from CriadorMapeadorTransportadora.Crie.
 */
using System.Collections.Generic;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Papel;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Papel;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Distribuicao;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.FachadaPersistencia.Fachadas.Papel
{
    public class FachadaTransportadora : ObjetoRemotoAbstrato,  IFachadaTransportadora
    {
        private IMapeadorTransportadora MapeadorTransportadora()
        {
            return CriadorMapeadorTransportadora.Crie();
        }

        public ITransportadora ObtenhaTransportadora(long codigo)
        {
            return MapeadorTransportadora().ObtenhaTransportadora(codigo);
        }

        public IList<ITransportadora> ObtenhaTransportadoras(string valor, EFiltrosPesquisa filtro)
        {
            // The filter sets how valor is matched, and both reach the mapper unchanged, so the
            // mapper decides which filter values it supports.
            return MapeadorTransportadora().ObtenhaTransportadoras(valor, filtro);
        }
    }
}
