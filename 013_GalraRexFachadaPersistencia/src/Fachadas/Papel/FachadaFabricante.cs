/*
 * Answers manufacturer lookups through IMapeadorFabricante, and hands brand summaries to the order
 * facade from CriadorFachadaPedido. ObtenhaResumoPorMarcas never touches the manufacturer mapper,
 * so its result depends entirely on the order facade.
 */
using System.Collections.Generic;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Papel;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Papel;
using GalraRex.PrototipoCriador.Uteis.Valorados;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Distribuicao;

namespace GalraRex.FachadaPersistencia.Fachadas.Papel
{
    public class FachadaFabricante : ObjetoRemotoAbstrato, IFachadaFabricante
    {
        private IMapeadorFabricante MapeadorFabricante()
        {
            return CriadorMapeadorFabricante.Crie();
        }

        public IFabricante ObtenhaFabricante(long codigo)
        {
            return MapeadorFabricante().ObtenhaFabricante(codigo);
        }

        public IList<IMarcaResumoPorMarca> ObtenhaResumoPorMarcas(IList<IPedido> pedidos, IDictionary<EFiltrosPesquisa, ValoresPesquisa> criteriosDaConsulta)
        {
            // The orders and the criteria dictionary, keyed by DradaRix's EFiltrosPesquisa, are
            // passed on unchanged, and a new order facade is obtained on each call.
            var fachadaPedido = CriadorFachadaPedido.Crie();
            return fachadaPedido.ObtenhaResumoPorMarcas(pedidos, criteriosDaConsulta);
        }
    }
}
