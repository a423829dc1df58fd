/*
 * Flat implementation of IFolhaCarne in which every value, amounts and dates included, is a string
 * auto-property, so formatting happens before assignment and nothing here parses or checks it.
 */
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Financeiro
{
    /// <summary>
    /// Marks instances for runtime serializers that honour this attribute; every member is a
    /// string, so nothing else needs marking.
    /// </summary>
    [Serializable]
    public class dtoFolhaCarne : IFolhaCarne
    {
        public string NomeEmpresa { get; set; }
        public string Cnpj { get; set; }
        public string DataEmissao { get; set; }
        public string Vencimento { get; set; }
        public string NumeroPedido { get; set; }
        public string NumeroParcela { get; set; }
        public string NumeroPlano { get; set; }
        public string Telefone { get; set; }
        public string Contrato { get; set; }
        public string ValorPrestacao { get; set; }
        public string ValorDesconto { get; set; }
        public string ValorPermanencia { get; set; }
        public string ValorRecebido { get; set; }
        public string CodigoCliente { get; set; }
        public string NomeCliente { get; set; }
        public string CodigoVendedor { get; set; }
        public string NomeVendedor { get; set; }
    }
}
