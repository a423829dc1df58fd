using BRIREVAN.Utilidades.LeitorNFe.Conceitos_NFe;

namespace BRIREVAN.Utilidades.LeitorNFe.Intefaces
{
    /// <summary>
    /// One invoice item [H]; its product group is reached through Prod_Interop.
    /// </summary>
    public interface IDet
    {
        Prod Prod_Interop { get; }
    }

    /// <summary>Import declaration of an item [I18].</summary>
    public interface IDI { }

    /// <summary>Addition of an import declaration [I25].</summary>
    public interface IAdi { }

    /// <summary>Medicine batch of an item [K].</summary>
    public interface IMed { }
}
