/*
 * Contract for a movement: company, customer, salesperson and an optional intermediary company, a
 * nullable issue date, type and status enumerations, and settable double totals and taxes. Its
 * items are IItemMovimentacao objects that point back to their movement through Movimentacao. The
 * contract itself does not tie those two sides together.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IMovimentacao
    {
        IEmpresa Empresa { get; set; }

        ICliente Cliente { get; set; }

        IVendedor Vendedor { get; set; }

        IEmpresa Intermediario { get; set; }

        DateTime? DataEmissao { get; set; }

        long Sequencia { get; set; }

        double QuantidadeTotal { get; set; }

        double ValorTotal { get; set; }

        ETipoMovimentacao Tipo { get; set; }

        EStatusMovimentacao Status { get; set; }

        IList<IItemMovimentacao> ItensMovimentacao { get; set; }

        double BaseCalculo { get; set; }

        double ValorIss { get; set; }

        double ValorLiquido { get; set; }

        double ValorPis { get; set; }

        double ValorCofins { get; set; }

        double ValorDescontoServico { get; set; }

        string Observacoes { get; set; }
    }
}
