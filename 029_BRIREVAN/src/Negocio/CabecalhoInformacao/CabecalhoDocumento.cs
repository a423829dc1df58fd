/*
 * Document header that adds the document type to the shared description and mnemonic; the type is
 * null until set, as the constructor assigns nothing.
 */
using BRIREVAN.InterfacesNegocio;
using BRIREVAN.Enumeradores;

namespace BRIREVAN.Negocio.CabecalhoInformacao
{
    public class CabecalhoDocumento : CabecalhoInformacaoDigital, ICabecalhoDocumento
    {
        #region Atributos

        private EnumeradorTipoDocumento _tipoDocumento;

        #endregion

        #region Implementação de ICabecalhoDocumento
        public EnumeradorTipoDocumento TipoDocumento
        {
            get { return _tipoDocumento; }
            set { _tipoDocumento = value; }
        }
        #endregion

        public CabecalhoDocumento()
        {
        }
    }

}
