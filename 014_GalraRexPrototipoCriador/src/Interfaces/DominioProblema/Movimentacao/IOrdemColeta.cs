/*
 * Holds one collection order, keyed by seller, collection number, brand and supplier. It carries
 * the brand name, the supplier's company name and email, and the reference lines.
 */
using System.Collections.Generic;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao
{
    public interface IOrdemColeta
    {
        long CodigoVendedor { get; set; }
        long NumeroColeta { get; set; }
        long CodigoMarca { get; set; }
        string NomeMarca { get; set; }
        long CodigoFornecedor { get; set; }
        string RazaoSocialFornecedor { get; set; }
        string EmailFornecedor { get; set; }
        List<IItemOrdemColeta> Itens { get; set; }
    }
}
