/*
 * Contract to fetch one ITipoDocumento by code, or a concrete List of document types for the
 * carteira.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Persistencia.ConexaoBancoDados;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorTipoDocumento
    {
        ITipoDocumento ObtenhaTipoDocumento(long codigo);

        List<ITipoDocumento> ObtenhaTipoDocumentoCarteira();
    }
}
