/*
 * Declares a form contract that holds a settable grid list of IMotivoNaoVenda items and two
 * operations, include-or-alter and grid delete, that each take one such item.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;

namespace GalraRex.Controle.Interfaces.CIH.Movimentacao.Venda
{
    public interface IFrmCadastroMotivoNaoVenda
    {
        IList<IMotivoNaoVenda> DadosGrade { get; set; }

        void IncluirAlterar(IMotivoNaoVenda motivoNaoVenda);
        void ExcluirGrade(IMotivoNaoVenda motivoNaoVenda);
    }
}
