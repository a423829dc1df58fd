/*
 * Holds one service line of an NFS-e movement, tied to its header by CodigoMovimentacao: service
 * code and description, unit, quantity, unit value, discount and total. It then holds the value
 * and the rate of PIS, COFINS, INSS, IR, CSLL and ISS, the federal withholdings and the net value.
 * Nothing is computed here; each amount is stored as given.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using System;

namespace GalraRex.DominioProblema.Movimentacao
{
    public class MovimentacaoNfseItem : IMovimentacaoNfseItem
    {
        public long CodigoMovimentacao { get; set; }
        public String CodigoServico { get; set; }
        public String DescricaoServico { get; set; }
        public String Unidade { get; set; }
        public double Quantidade { get; set; }
        public double ValorUnitario { get; set; }
        public double Desconto { get; set; }
        public double ValorTotal { get; set; }
        public double ValorPis { get; set; }
        public double ValorCofins { get; set; }
        public double ValorInss { get; set; }
        public double ValorIr { get; set; }
        public double ValorCsll { get; set; }
        public double ValorIss { get; set; }
        public double ValorRetencoesFederais { get; set; }
        public double ValorLiquido { get; set; }
        public double AliquotaPis { get; set; }
        public double AliquotaCofins { get; set; }
        public double AliquotaInss { get; set; }
        public double AliquotaIr { get; set; }
        public double AliquotaCsll { get; set; }
        public double AliquotaIss { get; set; }
    }
}
