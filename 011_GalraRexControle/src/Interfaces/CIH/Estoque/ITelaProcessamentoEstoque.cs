/*
 * Stock processing screen with an untyped IList of product items and a get-only progress bar.
 */
using System.Collections;
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Interfaces.CIH.Estoque
{
    public interface ITelaProcessamentoEstoque : ITela
    {
        IList ItensProduto { get; set; }

        IBarraDeProgresso BarraDeProgresso { get; }
    }
}
