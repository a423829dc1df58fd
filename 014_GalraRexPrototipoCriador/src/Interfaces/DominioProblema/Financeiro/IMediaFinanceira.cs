/*
 * Holds one financial average simulation: its date, description, interest figures, totals, debt
 * and term. It keeps two separate lists of installment items, one for payments and one for due
 * dates, both built from the same item contract.
 */
using System;
using System.Collections.Generic;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro
{
    public interface IMediaFinanceira
    {
        long Identificador { get; set; }
        DateTime DataSimualacaoMediaFinanceira { get; set; }
        string Decricao { get; set; }
        decimal Juros { get; set; }
        decimal JurosAoDia { get; set; }
        decimal JurosTotal { get; set; }
        decimal ValorTotal { get; set; }
        decimal Debito { get; set; }
        decimal Prazo { get; set; }

        List<IItemMediaFinanceira> ItensPagamento { get; set; }
        List<IItemMediaFinanceira> ItensVencimento { get; set; }
    }
}
