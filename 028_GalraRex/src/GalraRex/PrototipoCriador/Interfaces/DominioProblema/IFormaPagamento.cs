/*
 * Payment-form contract. DatasVencimentoParcelas is its only method and returns instalment dates
 * for a given start date, with the derivation left to each implementer.
 */
using System;
using System.Collections.Generic;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IFormaPagamento
    {
        long Codigo { get; set; }

        string Descricao { get; set; }

        ITipoDocumento TipoDocumento { get; set; }

        IBanco Rede { get; set; }

        IList<long> PrazosParcelas { get; set; }

        IList<DateTime> DatasVencimentoParcelas(DateTime dataInicial);
    }
}
