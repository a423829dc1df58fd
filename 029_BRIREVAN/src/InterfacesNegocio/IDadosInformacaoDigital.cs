/*
 * Node of the per-record data handed out by IDocumento: ties a record value to its owning and
 * referenced records, and forms a tree through Descendentes and Ancestral.
 */
using System.Collections.Generic;

namespace BRIREVAN.InterfacesNegocio
{
    public interface IDadosInformacaoDigital
    {
        IRegistro Pai { get; set; }
        IValorRegistro Valor { get; set; }
        IRegistro Referencia { get; set; }
        IList<IDadosInformacaoDigital> Descendentes { get; set;  }
        IDadosInformacaoDigital Ancestral { get; set; }
    }
}
