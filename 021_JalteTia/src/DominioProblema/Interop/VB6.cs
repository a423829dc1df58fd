/*
 * Computes a value-weighted average term in days over a list of items and the date reached by
 * adding that term to an issue date.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;

namespace JalteTia.DominioProblema.Interop
{
    public class Utilvb6
    {
        /// <summary>
        /// Each term is weighted by its value. For example, (30 days, 100) and (60 days, 300) give
        /// (3000 + 18000) / 400 = 52.5, which the cast cuts to 52. An empty list, or values that
        /// sum to zero, make the decimal division throw.
        /// </summary>
        public static PrazoMedio CalculaPrazoMedio(List<CalculoPrazoMedio> vetorItens,DateTime dteDataEmissao)
        {
            PrazoMedio objPrazoMedio = new PrazoMedio();
            decimal dblVetor = new decimal();
            decimal dblTotValor = new decimal();
            foreach (CalculoPrazoMedio _CalculoPrazoMedio in vetorItens)
            {
                dblVetor = dblVetor + (_CalculoPrazoMedio.Prazo * _CalculoPrazoMedio.Valor);
                dblTotValor = dblTotValor + _CalculoPrazoMedio.Valor;
            }
            objPrazoMedio.Prazo = (long)(dblVetor / dblTotValor);
            // DateAdd with "d" adds whole days. The resulting date is turned into text in the
            // current culture's format.
            objPrazoMedio.DataMedia = Convert.ToString(DateAndTime.DateAdd("d", objPrazoMedio.Prazo, dteDataEmissao));

            return objPrazoMedio;
        }
    }

    public class CalculoPrazoMedio
    {
        public long Prazo { get; set; }
        public decimal Valor { get; set; }
    }

    public class PrazoMedio
    {
        public string DataMedia { get; set; }
        public long Prazo { get; set; }
    }
}
