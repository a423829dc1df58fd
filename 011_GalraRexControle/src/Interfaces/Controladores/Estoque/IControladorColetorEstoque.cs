/*
 * Declares a stock collector controller over the shared presentation contracts: it returns a
 * balance, searches an item, lists balance counts as IContagemBalanco, clears fields and zeroes
 * the selected item.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Pesquisa.Interfaces;
using System.Collections.Generic;

namespace GalraRex.Controle.Interfaces.Controladores.Estoque
{
    public interface IControladorColetorEstoque : IControladorAbstratoApresentacao,
        IOperacoesTela,
        IOperacoesBasicas
    {
        void RetornaBalanco();
        void BuscaItem();
        IList<IContagemBalanco> ListaBalancoContagem();
        void LimpaCampos();
        void ZerarItemSelecionado();
    }
}
