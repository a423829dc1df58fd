/*
 * Remote contract for the counts of a stock balance: open a count, list a balance's counts, delete
 * one, save its status, and close a whole list of counts in one call.
 */
namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Estoque
{
    using System.Collections.Generic;
    using DominioProblema.Estoque;
    using JalteTia.Anotadores.Distribuicao;
    using JalteTia.Distribuicao.Interfaces;


    [ObjetoRemoto]
    public interface IFachadaContagemBalanco : IObjetoRemoto
    {
        IContagemBalanco AbreContagem(IContagemBalanco contagembalanco);
        IList<IContagemBalanco> RetornaListaContagem(IBalancoEstoque balanco);
        void ExcluirContagemBalanco(IContagemBalanco contagemBalanco);
        void SalvarStatusContagem(IContagemBalanco contagemBalanco);
        void FecharTodasContagens(IList<IContagemBalanco> contagemBalancos);
    }
}
