using System.Collections.Generic;
using JalteTia.Anotadores.Criacao;
using JalteTia.Anotadores.DominioProblema;
using JalteTia.DominioProblema;
using System.Data.SqlClient;
using JalteTia.Utilitarios.Criadores;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Distribuicao;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces;
using GalraRex.DominioProblema.Financeiro;
using GalraRex.FachadaPersistencia.Mapeadores;



namespace GalraRex.FachadaPersistencia.Fachadas.Financeiro
{
    /// <summary>
    /// Fachada de Tipo Documento.
    /// </summary>
    public class FachadaTipoDocumento
    {
        #region Metodos Publicos

        /// <summary>
        /// Obtém os tipos de documentos de carteira.        
        /// </summary>
        /// <returns>Lista de tipos de documentos.</returns>
        public List<ITipoDocumento> ObtenhaTipoDocumentoCarteira()
        {
            // A new mapper is created on each call, and the concrete List type from the mapper is
            // returned as is.
            return new MapeadorTipoDocumento().ObtenhaTipoDocumentoCarteira();
        }

        #endregion Metodos Publicos
    }
}
