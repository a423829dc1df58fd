/*
 * Declares a controller contract that exposes a read-only IEmpresa and a parameterless void search
 * method.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.Controle.Interfaces.Controladores
{
    public interface IControladorPesquisaOrdemServico
    {
        #region interface

        IEmpresa Empresa { get; }

        void PesquisaOrdemServico();

        #endregion
    }
}
