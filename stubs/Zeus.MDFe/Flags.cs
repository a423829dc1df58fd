// Stand-in for MDFe.Classes.Flags and MDFe.Utils.Flags of the Zeus MDFe library: the codes of the
// MDF-e 3.00 layout, written in the XML as the layout's values.
using System.Xml.Serialization;

namespace MDFe.Classes.Flags
{
    public enum MDFeTipoEmitente { [XmlEnum("1")] PrestadorServicoTransporte = 1, [XmlEnum("2")] TranspordarCargaPropria = 2 }

    public enum MDFeModal { [XmlEnum("1")] Rodoviario = 1, [XmlEnum("2")] Aereo = 2, [XmlEnum("3")] Aquaviario = 3, [XmlEnum("4")] Ferroviario = 4 }

    public enum MDFeTipoEmissao { [XmlEnum("1")] Normal = 1, [XmlEnum("2")] ContingenciaOffLine = 2 }

    public enum MDFeIdentificacaoProcessoEmissao { [XmlEnum("0")] EmissaoComAplicativoContribuinte = 0 }

    public enum MDFeVersaoModal { [XmlEnum("3.00")] Versao300 }

    public enum MDFeTpRod
    {
        [XmlEnum("01")] Truck = 1, [XmlEnum("02")] Toco = 2, [XmlEnum("03")] Cavaloa = 3, [XmlEnum("04")] VAN = 4,
        [XmlEnum("05")] UtilitarioOuPickup = 5, [XmlEnum("06")] Outros = 6
    }

    public enum MDFeTpCar
    {
        [XmlEnum("00")] NaoAplicavel = 0, [XmlEnum("01")] Aberta = 1, [XmlEnum("02")] FechadaBau = 2,
        [XmlEnum("03")] Granelera = 3, [XmlEnum("04")] PortaContainer = 4, [XmlEnum("05")] Sider = 5
    }

    /// <summary>Unit of the cargo's weight.</summary>
    public enum MDFeCUnid { [XmlEnum("01")] KG = 1, [XmlEnum("02")] TON = 2 }

    /// <summary>Who is responsible for the insurance: the issuer or the contractor.</summary>
    public enum MDFeRespSeg { [XmlEnum("1")] EmitenteDoMDFe = 1, [XmlEnum("2")] ContratanteServicoTransporte = 2 }
}

namespace MDFe.Utils.Flags
{
    public enum VersaoServico { [XmlEnum("1.00")] Versao100, [XmlEnum("3.00")] Versao300 }
}
