/*
 * Declares a supplier selection screen contract that takes a write-only IFornecedor list, presents
 * the screen and returns the selected IFornecedor.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.Controle.Interfaces.CIH.Papel
{
    public interface ITelaSelecaoFornecedor
    {
        void Apresentar();
        IList<IFornecedor> Fornecedores { set; }

        IFornecedor ObtemSelecao();
    }
}
