/*
 * Defines the catalogue of fiscal document models as a nested enumeration type built on the
 * library base EnumeradorAbstrato. Each model pairs a short string code with an upper-case
 * description. Callers take a model from one of the static properties, or build one from a code
 * alone with the single-argument constructor.
 */
using JalteTia.Enumeradores;
namespace BRIREVAN.InterfacesDTOs.Uteis
{
    public class CodigosEIndicadores
    {
        public class ModeloDocumentoFiscal : EnumeradorAbstrato<ModeloDocumentoFiscal>
        {
            /// <summary>
            /// Passes the code and the description to the base enumeration. The Id is given as a
            /// string such as "01" or "1B", so it is not stored as a number.
            /// </summary>
            public ModeloDocumentoFiscal(object Id, string Descricao) : base(Id, Descricao) { }
            /// <summary>
            /// Builds a model from its code only, with no description supplied here.
            /// </summary>
            public ModeloDocumentoFiscal(object Id) : base(Id) { }

            /// <summary>
            /// Every getter in this list builds a new instance on each read and keeps no cached
            /// object. Whether two reads compare equal therefore depends on the base class, not on
            /// instance identity.
            /// </summary>
            public static ModeloDocumentoFiscal NotaFiscal
            { get { return new ModeloDocumentoFiscal("01", "NOTA FISCAL"); } }

            /// <summary>
            /// The code mixes a digit and a letter ("1B"), so it must be treated as text and never
            /// parsed as an integer.
            /// </summary>
            public static ModeloDocumentoFiscal NotaFiscalVaulsa
            { get { return new ModeloDocumentoFiscal("1B", "NOTA FISCAL AVULSA"); } }

            public static ModeloDocumentoFiscal NotaFiscalVendaConsumidor
            { get { return new ModeloDocumentoFiscal("02", "NOTA FISCAL DE VENDA AO CONSUMIDOR"); } }

            public static ModeloDocumentoFiscal CupomFiscal
            { get { return new ModeloDocumentoFiscal("2D", "CUPOM FISCAL"); } }

            public static ModeloDocumentoFiscal CupomFiscalBilhetePassagem
            { get { return new ModeloDocumentoFiscal("2E", "CUPOM FISCAL DE BILHETE DE PASSAGEM"); } }

            public static ModeloDocumentoFiscal NotaFiscalProdutor
            { get { return new ModeloDocumentoFiscal("04", "NOTA FISCAL DE PRODUTOR"); } }

            public static ModeloDocumentoFiscal NotaFiscalContaEnergiaEletrica
            { get { return new ModeloDocumentoFiscal("06", "NOTA FISCAL CONTA DE ENERGIA ELETRICA"); } }

            public static ModeloDocumentoFiscal NotaFiscalServicoTransporte
            { get { return new ModeloDocumentoFiscal("07", "NOTA FISCAL SERVICO DE TRANSPORTE"); } }

            public static ModeloDocumentoFiscal ConhecimentoTransporteRodoviarioCargas
            { get { return new ModeloDocumentoFiscal("08", "CONHECIMENTO TRASPORTE RODOVIARIO DE CARGAS"); } }

            public static ModeloDocumentoFiscal ConhecimentoTransporteRodoviarioCargasAvulso
            { get { return new ModeloDocumentoFiscal("8B", "CONHECIMENTO TRASPORTE RODOVIARIO DE CARGAS AVULSO"); } }

            public static ModeloDocumentoFiscal ConhecimentoTransporteAquaviarioCargas
            { get { return new ModeloDocumentoFiscal("09", "CONHECIMENTO TRASPORTE AQUAVIARIO DE CARGAS"); } }

            public static ModeloDocumentoFiscal ConhecimentoAereo
            { get { return new ModeloDocumentoFiscal("10", "CONHECIMENTO AEREO"); } }

            public static ModeloDocumentoFiscal ConhecimentoTransporteFerroviarioCargas
            { get { return new ModeloDocumentoFiscal("11", "CONHECIMENTO TRASPORTE FERROVIARIO DE CARGAS"); } }

            public static ModeloDocumentoFiscal BilhetePassagemRodoviario
            { get { return new ModeloDocumentoFiscal("13", "BILHETE PASSAGEM RODOVIARIO"); } }

            /// <summary>
            /// This is the last model in the list. A new model needs its own static property with a
            /// distinct code.
            /// </summary>
            public static ModeloDocumentoFiscal BilhetePassagemAquaviario
            { get { return new ModeloDocumentoFiscal("14", "BILHETE PASSAGEM AQUAVIARIO"); } }
        }
    }
}
