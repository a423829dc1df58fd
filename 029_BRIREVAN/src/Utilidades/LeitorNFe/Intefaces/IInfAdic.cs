using System.Collections.Generic;
using BRIREVAN.Utilidades.LeitorNFe.Conceitos_NFe;

namespace BRIREVAN.Utilidades.LeitorNFe.Intefaces
{
    /// <summary>
    /// Additional information [Z]: texts for the tax authority and the taxpayer, observations and
    /// referenced processes.
    /// </summary>
    public interface IInfAdic
    {
        string infAdFisco { get; set; }
        string infCpl { get; set; }
        List<obsCont> obsCont { get; }
        List<obsFisco> obsFisco { get; }
        List<procRef> procRef { get; }
    }

    /// <summary>Export group [ZA].</summary>
    public interface IExporta
    {
        string UFSaidaPais { get; set; }
        string xLocExporta { get; set; }
        string xLocDespacho { get; set; }
    }

    /// <summary>Purchase group [ZB].</summary>
    public interface ICompra
    {
        string xNEmp { get; set; }
        string xPed { get; set; }
        string xCont { get; set; }
    }
}
