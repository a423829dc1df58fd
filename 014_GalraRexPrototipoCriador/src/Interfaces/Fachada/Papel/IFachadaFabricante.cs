/*
 * Declares a manufacturer contract with two calls: one fetches an IFabricante by a long, and the
 * other builds IMarcaResumoPorMarca rows from a list of orders and a criteria dictionary. That
 * second signature is written the same as one ObtenhaResumoPorMarcas overload on IFachadaPedido.
 * It is marked ObjetoRemoto and extends IObjetoRemoto.
 */
using System.Collections.Generic;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using System.Collections;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Valorados;

namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Papel
{
    [ObjetoRemoto]
    public interface IFachadaFabricante : IObjetoRemoto 
    {
        IFabricante ObtenhaFabricante(long inteiro);
        IList<IMarcaResumoPorMarca> ObtenhaResumoPorMarcas(IList<IPedido> pedidos,
            IDictionary<EFiltrosPesquisa, ValoresPesquisa> criteriosDaConsulta);
    }
}
