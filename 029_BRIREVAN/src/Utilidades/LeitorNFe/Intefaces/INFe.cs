using System.Collections.Generic;
using BRIREVAN.Utilidades.LeitorNFe.Conceitos_NFe;

namespace BRIREVAN.Utilidades.LeitorNFe.Intefaces
{
    /// <summary>
    /// Structure of an electronic invoice (NF-e/NFC-e) as filled by the system and read by the
    /// message writers; the groups follow the invoice layout (ide, emit, dest, det, total, ...).
    /// </summary>
    public interface INFe
    {
        Ide ide { get; }
        Emit emit { get; }
        Dest dest { get; }
        Local retirada { get; }
        Local entrega { get; }
        List<IDet> det { get; }
        Total Total_Interop { get; }
        ITransp Transp { get; }
        ICobr Cobr { get; }
        IPag pag { get; }
        IInfAdic InfAdic { get; }
        IExporta Exporta_Interop { get; }
        ICompra Compra_Interop { get; }
        List<autXML> autXML { get; }
        List<IDet> ObtenhaColecaoDetalhe();
    }

    /// <summary>A referenced document [BA]: access keys, a fiscal coupon or a model 1/1A invoice.</summary>
    public interface INFref
    {
        string refNFe { get; }
        RefECF refECF_Interop { get; }
        RefNF refNF_Interop { get; }
    }
}
