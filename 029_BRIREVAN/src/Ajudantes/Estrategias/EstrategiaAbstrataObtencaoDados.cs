/*
 * Abstract base that subclasses extend to load the data rows of one record, given the document,
 * the block, the record and the parent row.
 */
using System.Collections.Generic;
using BRIREVAN.Ajudantes.Interfaces;
using BRIREVAN.InterfacesNegocio;

namespace BRIREVAN.Ajudantes.Estrategias
{
    public abstract class EstrategiaAbstrataObtencaoDados : IEstrategiaObtencaoDados
    {
        public abstract IList<IDadosInformacaoDigital> CarregueRegistro(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai);
    }
}
