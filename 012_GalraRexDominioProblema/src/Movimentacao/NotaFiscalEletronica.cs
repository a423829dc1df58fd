/*
 * Holds an issued electronic invoice: its company, identifier, NF-e number, lot, reception and
 * protocol numbers, the XML as a document and as a path, and the XML and PDF as Base64 strings.
 * Each property simply wraps its private field, with no checks.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using System.Xml;

namespace GalraRex.DominioProblema.Movimentacao
{
    public class NotaFiscalEletronica : INotaFiscalEletronica
    {
        #region ATRIBUTOS
        private IEmpresa _empresa;
        private long _identificador;
        private string _numNFe;
        private long _numLote;
        private long _numRecepcao;
        private long _numProtocolo;
        private XmlDocument _arquivoXml;
        private string _caminhoXml;
        /// <summary>
        /// The XML and the PDF are kept here as Base64 text, beside the parsed XmlDocument and the
        /// file path.
        /// </summary>
        private string _xmlBase64;
        private string _pdfBase64;
        #endregion

        #region PROPRIEDADE
        public IEmpresa Empresa { get { return _empresa; } set { _empresa = value; } }
        public long Identificador { get { return _identificador; } set { _identificador = value; } }
        public string NumNFe { get { return _numNFe; } set { _numNFe = value; } }
        public long NumLote { get { return _numLote; } set { _numLote = value; } }
        public long NumRecepcao { get { return _numRecepcao; } set { _numRecepcao = value; } }
        public long NumProtocolo { get { return _numProtocolo; } set { _numProtocolo = value; } }
        public XmlDocument ArquivoXml { get { return _arquivoXml; } set { _arquivoXml = value; } }
        public string CaminhoXml { get { return _caminhoXml; } set { _caminhoXml = value; } }
        public string XMLbase64 { get { return _xmlBase64; } set { _xmlBase64 = value; } }
        public string PDFbase64 { get { return _pdfBase64; } set { _pdfBase64 = value; } }
        #endregion

        #region METODOS
        /// <summary>
        /// Delegates to object equality, so two instances are equal only when they are the same
        /// reference.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        /// <summary>
        /// Hashes the identifier. Because equality is by reference, equal objects always share this
        /// hash.
        /// </summary>
        public override int GetHashCode()
        {
            return Identificador.GetHashCode();
        }

        public override string ToString()
        {
            // Shows the NF-e number, and returns null while NumNFe is unset.
            return NumNFe;
        }

        #endregion
    }
}
