/*
 * Declares an e-commerce brand sync controller over the shared presentation contracts: it
 * initializes data, holds the current IMarca, adds or removes that brand on the grid, loads
 * already-synchronized brands and runs the synchronization.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Pesquisa.Interfaces;

namespace GalraRex.Controle.Interfaces.Controladores.Ecommerce
{
    public interface IControladorSincronizadorMarcasEcommerce : IControladorAbstratoApresentacao,
        IOperacoesTela,
        IOperacoesBasicas
    {
        void SincronizarMarcas();
        void AdicioneMarcaGrid();
        IList<IMarca> CarregarMarcasSincronizadas();
        void IniciaDados();
        void RemoveMarcaGrid();
        IMarca Marca { get; set; }
    }
}
