// Stand-in for DFe.Classes.Entidades and DFe.Classes.Flags of the Zeus DFe library: the states,
// valued by their IBGE code (the cUF of the documents), the document models and the environment.
using System.Xml.Serialization;

namespace DFe.Classes.Entidades
{
    public enum Estado
    {
        [XmlEnum("11")] RO = 11, [XmlEnum("12")] AC = 12, [XmlEnum("13")] AM = 13, [XmlEnum("14")] RR = 14,
        [XmlEnum("15")] PA = 15, [XmlEnum("16")] AP = 16, [XmlEnum("17")] TO = 17, [XmlEnum("21")] MA = 21,
        [XmlEnum("22")] PI = 22, [XmlEnum("23")] CE = 23, [XmlEnum("24")] RN = 24, [XmlEnum("25")] PB = 25,
        [XmlEnum("26")] PE = 26, [XmlEnum("27")] AL = 27, [XmlEnum("28")] SE = 28, [XmlEnum("29")] BA = 29,
        [XmlEnum("31")] MG = 31, [XmlEnum("32")] ES = 32, [XmlEnum("33")] RJ = 33, [XmlEnum("35")] SP = 35,
        [XmlEnum("41")] PR = 41, [XmlEnum("42")] SC = 42, [XmlEnum("43")] RS = 43, [XmlEnum("50")] MS = 50,
        [XmlEnum("51")] MT = 51, [XmlEnum("52")] GO = 52, [XmlEnum("53")] DF = 53, [XmlEnum("91")] AN = 91,
        [XmlEnum("99")] EX = 99
    }
}

namespace DFe.Classes.Flags
{
    /// <summary>Document model (mod): 55 NF-e, 58 MDF-e, 65 NFC-e.</summary>
    public enum ModeloDocumento
    {
        [XmlEnum("55")] NFe = 55,
        [XmlEnum("58")] MDFe = 58,
        [XmlEnum("65")] NFCe = 65
    }

    /// <summary>Environment (tpAmb) of the MDF-e: 1 production, 2 homologation.</summary>
    public enum TipoAmbiente
    {
        [XmlEnum("1")] Producao = 1,
        [XmlEnum("2")] Homologacao = 2
    }
}
