/*
 * Holds one installment within a financial average, with its number, amount, day count and due
 * date, plus the averaged due date, average days and a total.
 */
using System;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro
{
    public interface IItemMediaFinanceira
    {
        long Identificador { get; set; }
        long Numero { get; set; }
        decimal Valor { get; set; }
        long Dias { get; set; }
        DateTime DataVencimento { get; set; }
        string Descricao { get; set; }

        DateTime MediaVencimento { get; set; }
        decimal MediaDias { get; set; }

        decimal ValorTotal { get; set; }

        bool EhDoFinanceiro { get; set; }
    }
}
