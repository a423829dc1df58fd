/*
 * Declares a controller contract whose single search method takes an IMovimentacao passed in by
 * the caller.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.Controle.Interfaces.Controladores
{
    public interface IControladorPesquisaRastreabilidade 
    {
        #region interface

        void PesquisaRastreabilidade(IMovimentacao venda);

        #endregion
    }
}
