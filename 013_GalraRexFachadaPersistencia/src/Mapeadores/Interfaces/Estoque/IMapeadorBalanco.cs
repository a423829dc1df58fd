/*
 * Contract for the lifecycle of an IBalancoEstoque: create, open, reopen, save, close and delete
 * it, list balances, and check whether one is open.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Uteis.Utilitários;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Estoque
{
    public interface IMapeadorBalanco
    {
        void ReabrirBalanco(IBalancoEstoque balanco);
        /// <summary>
        /// Of these members, only AbreBalanco returns a long; the rest return void, bool or a list.
        /// </summary>
        long AbreBalanco(IBalancoEstoque balanco);
        void NovoBalanco(IBalancoEstoque balanco);        
        void ExcluirBalanco(IBalancoEstoque balanco);
        IList<IBalancoEstoque> ObtemListaBalanco(IBalancoEstoque balanco);
        bool SalvarBalanco(IBalancoEstoque balanco);
        bool VerificaBalancoAberto(IBalancoEstoque balanco);
        IList<MetaDadosPesquisa> PreencheDadosPesquisa();
        bool FecharBalanco(IBalancoEstoque balanco);
    }
}
