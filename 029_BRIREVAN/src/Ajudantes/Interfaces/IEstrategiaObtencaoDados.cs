/*
 * Contract for loading the data rows of one record, given its document, block and parent row, and
 * returning them as a list.
 */
using System.Collections.Generic;
using BRIREVAN.InterfacesNegocio;

namespace BRIREVAN.Ajudantes.Interfaces
{
    public interface IEstrategiaObtencaoDados 
    {
        IList<IDadosInformacaoDigital> CarregueRegistro(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
    }
}
