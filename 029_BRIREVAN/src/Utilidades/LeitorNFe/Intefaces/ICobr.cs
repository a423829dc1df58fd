using System;
using System.Collections.Generic;
using BRIREVAN.Utilidades.LeitorNFe.Conceitos_NFe;

namespace BRIREVAN.Utilidades.LeitorNFe.Intefaces
{
    /// <summary>
    /// Billing group [Y]: the invoice (fatura) and its instalments (duplicatas).
    /// </summary>
    public interface ICobr
    {
        Fat Fat_Interop { get; }
        List<IDup> Dup { get; }
        List<IDup> ObtenhaCelecaoDup();
    }

    /// <summary>Instalment [Y07].</summary>
    public interface IDup
    {
        string nDup { get; }
        DateTime dVenc { get; }
        double vDup { get; }
    }

    /// <summary>
    /// Payment group [YA], written for NFC-e (model 65).
    /// </summary>
    public interface IPag
    {
        List<IPagItem> PagItem { get; }
        List<IPagItem> ObtenhaCelecaoPagItem();
    }

    /// <summary>One form of payment [YA01].</summary>
    public interface IPagItem
    {
        int TPag { get; }
        double VPag { get; }
        Card Card { get; }
    }
}
