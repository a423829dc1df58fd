/*
 * Remote contract with a single operation that updates processed stock from a given stock balance.
 */
namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Estoque
{
    using DominioProblema.Estoque; 
    using JalteTia.Anotadores.Distribuicao;
    using JalteTia.Distribuicao.Interfaces;

    [ObjetoRemoto]
    public interface IFachadaEstoque : IObjetoRemoto
    {     
        void AtualizaEstoqueProcessado(IBalancoEstoque balanco);
    }
}
