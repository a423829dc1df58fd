// Stand-in for the issuer, recipient, delivery, additional information, export and technical
// responsible groups of the Zeus NFe library (NFe.Classes.Informacoes.*), NF-e 4.00 layout.
using System.Xml.Serialization;
using NFe.Classes.Servicos.Tipos;

namespace NFe.Classes.Informacoes.Emitente
{
    public class emit
    {
        public string CNPJ { get; set; }
        public string CPF { get; set; }
        public string xNome { get; set; }
        public string xFant { get; set; }
        public enderEmit enderEmit { get; set; }
        public string IE { get; set; }
        public string IEST { get; set; }
        public string IM { get; set; }
        public string CNAE { get; set; }
        public CRT CRT { get; set; }
    }

    public class enderEmit
    {
        public string xLgr { get; set; }
        public string nro { get; set; }
        public string xCpl { get; set; }
        public string xBairro { get; set; }
        public long cMun { get; set; }
        public string xMun { get; set; }
        public string UF { get; set; }

        /// <summary>Postal code; eight digits, zero-padded when given shorter.</summary>
        [XmlIgnore]
        public string CEP { get; set; }

        [XmlElement("CEP")]
        public string ProxyCEP
        {
            get { return string.IsNullOrEmpty(CEP) ? null : CEP.PadLeft(8, '0'); }
            set { CEP = value; }
        }

        public int? cPais { get; set; }
        public string xPais { get; set; }
        public long? fone { get; set; }
    }
}

namespace NFe.Classes.Informacoes.Destinatario
{
    public class dest
    {
        public dest()
        {
        }

        /// <summary>The layout version decides nothing here; kept as the callers build it.</summary>
        public dest(VersaoServico versao)
        {
        }

        public string CNPJ { get; set; }
        public string CPF { get; set; }
        public string idEstrangeiro { get; set; }
        public string xNome { get; set; }
        public enderDest enderDest { get; set; }
        public indIEDest? indIEDest { get; set; }
        public string IE { get; set; }
        public string ISUF { get; set; }
        public string IM { get; set; }
        public string email { get; set; }
    }

    public class enderDest
    {
        public string xLgr { get; set; }
        public string nro { get; set; }
        public string xCpl { get; set; }
        public string xBairro { get; set; }
        public long cMun { get; set; }
        public string xMun { get; set; }
        public string UF { get; set; }

        /// <summary>Eight-digit postal code; written zero-padded.</summary>
        [XmlIgnore]
        public long? CEP { get; set; }

        [XmlElement("CEP")]
        public string ProxyCEP
        {
            get { return CEP.HasValue && CEP.Value > 0 ? CEP.Value.ToString("00000000") : null; }
            set { CEP = long.Parse(value); }
        }

        public int? cPais { get; set; }
        public string xPais { get; set; }
        public long? fone { get; set; }
    }
}

namespace NFe.Classes.Informacoes
{
    /// <summary>Delivery place [G].</summary>
    public class entrega
    {
        public string CNPJ { get; set; }
        public string CPF { get; set; }
        public string xLgr { get; set; }
        public string nro { get; set; }
        public string xCpl { get; set; }
        public string xBairro { get; set; }
        public long cMun { get; set; }
        public string xMun { get; set; }
        public string UF { get; set; }
    }

    /// <summary>Export [ZA].</summary>
    public class exporta
    {
        public string UFSaidaPais { get; set; }
        public string xLocExporta { get; set; }
        public string xLocDespacho { get; set; }
    }
}

namespace NFe.Classes.Informacoes.Observacoes
{
    /// <summary>Additional information [Z].</summary>
    public class infAdic
    {
        public string infAdFisco { get; set; }
        public string infCpl { get; set; }
    }
}

namespace NFe.Classes.Informacoes.InfRespTec
{
    /// <summary>Technical responsible for the issuing system [ZD].</summary>
    public class infRespTec
    {
        public string CNPJ { get; set; }
        public string xContato { get; set; }
        public string email { get; set; }
        public string fone { get; set; }
        public int? idCSRT { get; set; }
        public string hashCSRT { get; set; }
    }
}
