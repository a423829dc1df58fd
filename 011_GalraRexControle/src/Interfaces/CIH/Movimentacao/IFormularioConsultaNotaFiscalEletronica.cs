/*
 * Electronic invoice lookup form contract whose single member carries the XML text as a string,
 * read and written.
 */
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Interfaces.CIH.Movimentacao
{
    public interface IFormularioConsultaNotaFiscalEletronica
    {
        string TextoXml { get; set; }
    }
}
