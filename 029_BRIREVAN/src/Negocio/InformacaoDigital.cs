/*
 * Base for documents, blocks, records and fields: it holds the shared header and requires each
 * kind to report its own line count.
 */
using BRIREVAN.InterfacesNegocio;

namespace BRIREVAN.Negocio
{
    public abstract class InformacaoDigital : IInformacaoDigital
    {
        private ICabecalhoInformacao _cabecalho;
        #region DE_IInformacaoDigital
        public ICabecalhoInformacao Cabecalho
        {
            get { return _cabecalho; }
            set { _cabecalho = value; }
        }
        public abstract int NumeroLinhas { get; }
        #endregion
    }
}
