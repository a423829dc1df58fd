/*
 * Remote contract for stock balances: create, open, reopen, save, close and delete a balance,
 * check whether one is open, and supply search metadata.
 */
namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Estoque
{
    using System.Collections.Generic;
    using DominioProblema.Estoque;
    using JalteTia.Anotadores.Distribuicao;
    using JalteTia.Distribuicao.Interfaces;
    using Uteis.Utilitários;

    [ObjetoRemoto]
    public interface IFachadaBalancoEstoque : IObjetoRemoto
    {
        void ReabrirBalanco(IBalancoEstoque balanco);
        long AbreBalanco(IBalancoEstoque balanco);
        void NovoBalanco(IBalancoEstoque balanco);
        void ExcluirBalanco(IBalancoEstoque balanco);
        /// <summary>
        /// Takes a balance object as the query argument rather than separate filter values.
        /// </summary>
        IList<IBalancoEstoque> ObtemListaBalanco(IBalancoEstoque balancoest);
        bool SalvarBalanco(IBalancoEstoque balanco);
        bool VerificaBalancoAberto(IBalancoEstoque balanco);
        IList<MetaDadosPesquisa> PreencheDadosPesquisa();
        bool FecharBalanco(IBalancoEstoque balanco);
    }
}
