/*
 * Contract for a set of information fields, each a CampoInformacao, with an identifier.
 */
using System.Collections.Generic;

namespace JalteTia.Apresentacao.Dinamica.Intefaces
{
    public interface IDadosInformacao
    {
        string Identificador { get; set; }
        IList<CampoInformacao> Campos { get; set; }
    }
}
