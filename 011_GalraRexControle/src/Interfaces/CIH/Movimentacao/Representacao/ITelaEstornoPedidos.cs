using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao
{
    /// <summary>
    /// The order reversal screen (TelaEstornoPedidos), as its controller holds it.
    /// </summary>
    public interface ITelaEstornoPedidos : ITela
    {
    }
}
