/*
 * Holds one service line of an invoice movement for interop: the service, its quantity and prices,
 * and each tax amount and rate, all kept as strings. CodigoMovimentacao links the line to its
 * parent movement record.
 */
namespace GalraRex.Controle.Controladores.Interopabilidade
{
    public class MovimentacaoNfseItemInterop : interfaces.IMovimentacaoNfseItemInterop
    {
        public string CodigoMovimentacao { get; set; }
        public string CodigoServico { get; set; }
        public string DescricaoServico { get; set; }
        public string Unidade { get; set; }
        public string Quantidade { get; set; }
        public string ValorUnitario { get; set; }
        public string Desconto { get; set; }
        /// <summary>
        /// ValorTotal, ValorLiquido and the tax fields are only stored here. Nothing in this class
        /// derives one from another or checks that they agree.
        /// </summary>
        public string ValorTotal { get; set; }
        public string ValorPis { get; set; }
        public string ValorCofins { get; set; }
        public string ValorInss { get; set; }
        public string ValorIr { get; set; }
        public string ValorCsll { get; set; }
        public string ValorIss { get; set; }
        public string ValorRetencoesFederais { get; set; }
        public string ValorLiquido { get; set; }
        public string AliquotaPis { get; set; }
        public string AliquotaCofins { get; set; }
        public string AliquotaInss { get; set; }
        public string AliquotaIr { get; set; }
        public string AliquotaCsll { get; set; }
        public string AliquotaIss { get; set; }
    }
}
