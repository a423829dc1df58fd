/*
 * Holds the inputs of a BaixaDescontoTitulos operation: the ETipoCaixa and cash date, the portador
 * code and name, and three account identifiers kept as strings. No defaults are set, so DataCaixa
 * starts as DateTime.MinValue.
 */
using System;
using GalraRex.DominioProblema.Financeiro;

namespace MivoZa.DominioProblema.Movimentações
{
    public class BaixaDescontoTitulos
    {
        public ETipoCaixa           TipoCaixa               { get; set; }
        public DateTime             DataCaixa               { get; set; }
        public long                 CodigoPortador          { get; set; }
        public string               NomePortador            { get; set; }
        public string               ContaJurosMulta         { get; set; }
        public string               ContaDescontos          { get; set; }
        public string               ContaTaxasBancarias     { get; set; }
    }
}
