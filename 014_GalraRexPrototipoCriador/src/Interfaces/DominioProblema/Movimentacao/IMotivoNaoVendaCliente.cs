/*
 * Records that a non-sale reason occurred for a client and an employee. It keeps the date of the
 * occurrence and the date and number of its processing.
 */
using System;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao
{
    public interface IMotivoNaoVendaCliente
    {
        long Codigo { get; set; }

        ICliente Cliente { get; set; }

        IFuncionario Funcionario { get; set; }

        IMotivoNaoVenda MotivoNaoVenda { get; set; }

        DateTime DataOcorrencia { get; set; }

        DateTime DataProcessamento { get; set; }

        string NumeroProcessamento { get; set; }
    }
}
