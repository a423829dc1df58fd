/*
 * Plain holder for the keys of a legacy cancellation record: cash service movement number, issue
 * date, sequence, company, order, invoice number and series, and document type.
 */
using System;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao
{
    public class DtoMovimentoCancelamentoLegado
    {
        public long NumeroMovimentacaoCaixaServico { get; set; }
        public DateTime DataDeEmissao { get; set; }
        public long Sequencia { get; set; }
        public long CodigoEmpresa { get; set; }
        public long NumeroPedido { get; set; }
        public long NumeroNf { get; set; }
        public string SerieNf { get; set; }
        public long TipoDocumento { get; set; }
    }
}
