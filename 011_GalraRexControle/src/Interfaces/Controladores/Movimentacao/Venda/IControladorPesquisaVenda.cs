/*
 * Declares a search controller that holds a read-write IEmpresa and returns the IMovimentacao for
 * a long sequence value. IMovimentacao is fully qualified because it comes from a different
 * namespace than IEmpresa.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.Controle.Interfaces.Controladores.Movimentacao.Venda
{
    public interface IControladorPesquisaVenda
    {
        IEmpresa Empresa { get; set; }

        GalraRex.PrototipoCriador.Interfaces.DominioProblema.IMovimentacao ObtenhaObjetoMovimentacaoSelecionada(long sequencia);

        void PesquisaVenda();
    }
}
