/*
 * Holds the header of a service invoice (NFS-e) movement. It carries the number, emission and
 * competence dates, place of service, nature and taxation of the operation, process number, RPS
 * verification code, provider, taker, freight and carrier data, item count, total and status, with
 * its item lines.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using System.Collections.Generic;
using System;

namespace GalraRex.DominioProblema.Movimentacao
{

    public class MovimentacaoNfse : IMovimentacaoNfse
    {
        public long CodigoMovimentacao { get; set; }
        public String Numero { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataCompetencia { get; set; }
        public int LocalPrestacao { get; set; }
        public String NaturezaOperacao { get; set; }
        public String OperacaoTributacao { get; set; }
        public String NumeroProcesso { get; set; }
        public String CodigoVerificacaoRps { get; set; }
        public String CodigoPrestador { get; set; }
        public String CodigoTomador { get; set; }
        public int TipoFrete { get; set; }
        public String CodigoTransportadora { get; set; }
        public String PlacaVeiculo { get; set; }
        public long QtdItens { get; set; }
        public double ValorTotal { get; set; }
        public int Status { get; set; }

        /// <summary>
        /// Itens starts null, because the class has no constructor that creates it.
        /// </summary>
        public List<IMovimentacaoNfseItem> Itens { get; set; }
    }
}
