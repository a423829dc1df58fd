/*
 * Summarizes an NF-e: code, emission date, number, access key, recipient customer, total value,
 * weight, type, and whether the company issued it itself.
 */
using GalraRex.DominioProblema.Papel;
using System;

namespace GalraRex.DominioProblema.Movimentacao
{
    public class NFe
    {
        public long Codigo { get; set; }
        public DateTime DataEmissao { get; set; }
        public long Numero { get; set; }
        public string ChaveAcesso { get; set; }
        public Cliente Destinatario { get; set;}
        public double ValorTotal { get; set; }
        public double Peso { get; set; }
        public int TipoNFe { get; set; }
        public bool EmissaoPropria { get; set; }
    }
}
