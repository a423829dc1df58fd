/*
 * Contract for IContagemBalanco records: open one and get an IContagemBalanco back, list those of
 * an IBalancoEstoque, delete one, save one's status, and close a whole list in a single call.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Estoque
{
    public interface IMapeadorContagemBalanco
    {
        IContagemBalanco AbreContagem(IContagemBalanco contagembalanco);
        IList<IContagemBalanco> RetornaListaContagem(IBalancoEstoque balanco);
        void ExcluirContagemBalanco(IContagemBalanco contagemBalanco);
        void SalvarStatusContagem(IContagemBalanco contagemBalanco);
        void FecharTodasContagens(IList<IContagemBalanco> contagemBalancos);
    }
}
