/*
 * Models one registration request as a flat XML payload. Each public property is written by
 * XmlSerializer as an element in one shared XML namespace, and the constructor gives every field a
 * starting value, so a freshly built object already serializes a full set of elements. Callers
 * overwrite the fields they need and hand the object to a serializer. Value-typed fields are
 * always emitted, even as 0. String fields start as "" so they produce empty elements rather than
 * being dropped.
 */
using System.Xml.Serialization;

namespace MivoZa.DominioProblema.RegistroOnline
{
    public class BoletoOnlineBB
    {
        /// <summary>
        /// All elements carry the same namespace string. Changing it on one property alone would
        /// move only that element into a different XML namespace.
        /// </summary>
        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public int numeroConvenio { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public int numeroCarteira { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public int numeroVariacaoCarteira { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public int codigoModalidadeTitulo { get; set; }

        /// <summary>
        /// Dates are plain text, not DateTime, so no format is applied or checked here. The
        /// caller's string is written as given, and the constructor's "" yields an empty element.
        /// </summary>
        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public string dataEmissaoTitulo { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public string dataVencimentoTitulo { get; set; }

        /// <summary>
        /// Amounts are double, which XmlSerializer writes in culture-invariant form: 1234.5 is
        /// written as 1234.5, with a dot and no digit grouping, whatever the machine's culture.
        /// </summary>
        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public double valorOriginalTitulo { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public int codigoTipoDesconto { get; set; }

        /// <summary>
        /// XmlIgnore makes XmlSerializer skip this property even though it also carries XmlElement.
        /// It never appears in the output, and a value set here is only visible to code that reads
        /// the object directly.
        /// </summary>
        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        [XmlIgnore]
        public string dataDescontoTitulo { get; set; }

        /// <summary>
        /// Percentage and value are separate elements and both are always written, so whichever one
        /// is not filled in still goes out as 0.
        /// </summary>
        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public double percentualDescontoTitulo { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public double valorDescontoTitulo { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public double valorAbatimentoTitulo { get; set; }

        /// <summary>
        /// Because it is a value type, the constructor's 0 is emitted as an element holding 0
        /// rather than being left out.
        /// </summary>
        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public int quantidadeDiaProtesto { get; set; }

        /// <summary>
        /// Nothing in this class ties the type code to its amounts. percentualJuroMoraTitulo and
        /// valorJuroMoraTitulo are both sent whatever codigoTipoJuroMora holds, and codigoTipoMulta
        /// relates to its percentual and valor fields in the same way.
        /// </summary>
        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public int codigoTipoJuroMora { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public double percentualJuroMoraTitulo { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public double valorJuroMoraTitulo { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public int codigoTipoMulta { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public string dataMultaTitulo { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public double percentualMultaTitulo { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public double valorMultaTitulo { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public string codigoAceiteTitulo { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public int codigoTipoTitulo { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public string textoDescricaoTipoTitulo { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public string indicadorPermissaoRecebimentoParcial { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public string textoNumeroTituloBeneficiario { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public string textoCampoUtilizacaoBeneficiario { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public int codigoTipoContaCaucao { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public string textoNumeroTituloCliente { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public string textoMensagemBloquetoOcorrencia { get; set; }

        /// <summary>
        /// Type code for numeroInscricaoPagador. The avalista block repeats the same pair with
        /// codigoTipoInscricaoAvalista and numeroInscricaoAvalista.
        /// </summary>
        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public int codigoTipoInscricaoPagador { get; set; }

        /// <summary>
        /// Declared as long because a registration number can exceed the int range. The same
        /// applies to numeroInscricaoAvalista.
        /// </summary>
        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public long numeroInscricaoPagador { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public string nomePagador { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public string textoEnderecoPagador { get; set; }

        /// <summary>
        /// Held as an int, so leading zeros are not kept: a code entered as 01234567 is stored and
        /// serialized as 1234567. The default 0 is written as 0.
        /// </summary>
        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public int numeroCepPagador { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public string nomeMunicipioPagador { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public string nomeBairroPagador { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public string siglaUfPagador { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public string textoNumeroTelefonePagador { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public int codigoTipoInscricaoAvalista { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public long numeroInscricaoAvalista { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public string nomeAvalistaTitulo { get; set; }

        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public string codigoChaveUsuario { get; set; }

        /// <summary>
        /// The constructor sets this to 5, the only numeric field with a non-zero starting value. A
        /// caller needing another value must overwrite it after construction.
        /// </summary>
        [XmlElement(Namespace = "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd")]
        public int codigoTipoCanalSolicitacao { get; set; }



        //========================================================================================================================
        // CONSTRUTOR
        //========================================================================================================================
        public BoletoOnlineBB()
        {
            //Cobranca
            numeroConvenio                                  = 0;
            // Numeric fields are set to the 0 they would already hold. Strings get "" because
            // XmlSerializer writes an empty element for "" but omits a null string, so every text
            // element shows up in the output.
            numeroCarteira                                  = 0;
            numeroVariacaoCarteira                          = 0;
            codigoModalidadeTitulo                          = 0;
            dataEmissaoTitulo                               = "";
            dataVencimentoTitulo                            = "";
            valorOriginalTitulo                             = 0;
            codigoTipoDesconto                              = 0;
            // This is the one property left null. Since it is marked XmlIgnore, it is not
            // serialized either way.
            dataDescontoTitulo                              = null;
            codigoTipoJuroMora                              = 0;
            percentualJuroMoraTitulo                        = 0;
            valorJuroMoraTitulo                             = 0;
            codigoTipoMulta                                 = 0;
            dataMultaTitulo                                 = "";
            percentualMultaTitulo                           = 0;
            valorMultaTitulo                                = 0;
            percentualDescontoTitulo                        = 0;
            valorDescontoTitulo                             = 0;
            valorAbatimentoTitulo                           = 0;
            quantidadeDiaProtesto                           = 0;
            // codigoAceiteTitulo and indicadorPermissaoRecebimentoParcial are strings, not bool,
            // so the letter assigned is written as is. Both start as "N", while every other text
            // field starts as "".
            codigoAceiteTitulo                              = "N";
            codigoTipoTitulo                                = 0;
            textoDescricaoTipoTitulo                        = "";
            indicadorPermissaoRecebimentoParcial            = "N";
            textoNumeroTituloBeneficiario                   = "";
            textoNumeroTituloCliente                        = "";
            codigoTipoContaCaucao                           = 0;
            textoMensagemBloquetoOcorrencia                 = "";

            //Pagador
            codigoTipoInscricaoPagador                      = 0;
            numeroInscricaoPagador                          = 0;
            nomePagador                                     = "";
            textoEnderecoPagador                            = "";
            numeroCepPagador                                = 0;
            nomeMunicipioPagador                            = "";
            nomeBairroPagador                               = "";
            siglaUfPagador                                  = "";
            textoNumeroTelefonePagador                      = "";

            //Avalista
            codigoTipoInscricaoAvalista                     = 0;
            numeroInscricaoAvalista                         = 0;
            nomeAvalistaTitulo                              = "";

            //Solicitante
            codigoChaveUsuario                              = "";
            codigoTipoCanalSolicitacao                      = 5;

        }
    }
}
