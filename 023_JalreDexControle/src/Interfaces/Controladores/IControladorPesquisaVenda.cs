/*
 * Declares a controller contract that exposes a read-only IEmpresa, a parameterless search, and a
 * lookup that turns a sequence number into a movement.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.Controle.Interfaces.CIH;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.Controle.Interfaces.Controladores
{
    public interface IControladorPesquisaVenda
    {
        #region interface

        IEmpresa Empresa { get; }

        void PesquisaVenda();

        /// <summary>
        /// Returns an IMovimentacao for a long sequence number; the implementation decides what
        /// happens when nothing matches.
        /// </summary>
        IMovimentacao ObtenhaObjetoMovimentacaoSelecionada(long sequencia);
      
        #endregion
    }
}
