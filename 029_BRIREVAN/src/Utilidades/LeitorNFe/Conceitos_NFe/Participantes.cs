/*
 * Holds the parties and places of an invoice: issuer, recipient, their address, pickup and
 * delivery places, and the people allowed to download the XML. Emit and Dest each create their
 * Endereco on construction and expose it through a getter, so the address is filled in place. CNPJ
 * and CPF sit side by side as separate strings, and nothing here makes them exclusive.
 */
using BRIREVAN.Utilidades.LeitorNFe.Enumeradores;

namespace BRIREVAN.Utilidades.LeitorNFe.Conceitos_NFe
{
    /// <summary>Issuer [C].</summary>
    public class Emit
    {
        public string CNPJ { get; set; }
        public string CPF { get; set; }
        public string xNome { get; set; }
        public string xFant { get; set; }
        public Endereco EnderEmit_Interop { get; } = new Endereco();
        public string IE { get; set; }
        public string IEST { get; set; }
        /// <summary>
        /// IM starts as an empty string, while the other strings of Emit start null.
        /// </summary>
        public string IM { get; set; } = "";
        public string CNAE { get; set; }
        public int CRT { get; set; }
    }

    /// <summary>Recipient [E].</summary>
    public class Dest
    {
        public string CNPJ { get; set; }
        public string CPF { get; set; }
        public string idEstrangeiro { get; set; }
        public string xNome { get; set; }
        public Endereco enderDest_Interop { get; } = new Endereco();
        /// <summary>
        /// Left unset, indIEDest holds 0, which is none of inContribuinte (1), inIsento (2) or
        /// inNaoContribuinte (9).
        /// </summary>
        public TpcnindIEDest indIEDest { get; set; }
        public string IE { get; set; }
        public string ISUF { get; set; }
        public string IM { get; set; }
        public string email { get; set; }
    }

    /// <summary>Address of the issuer or the recipient.</summary>
    public class Endereco
    {
        public string xLgr { get; set; }
        public string nro { get; set; }
        public string xCpl { get; set; }
        public string xBairro { get; set; }
        public int cMun { get; set; }
        public string xMun { get; set; }
        public string UF { get; set; }
        /// <summary>
        /// CEP is an int, so leading zeros are lost: 01310100 is held as 1310100 and comes back
        /// with seven digits unless it is padded.
        /// </summary>
        public int CEP { get; set; }
        public int cPais { get; set; }
        public string xPais { get; set; }
        public string fone { get; set; }
    }

    /// <summary>Pickup [F] or delivery [G] place.</summary>
    public class Local
    {
        public string CNPJ { get; set; }
        public string CPF { get; set; }
        public string xLgr { get; set; }
        public string nro { get; set; }
        public string xCpl { get; set; }
        public string xBairro { get; set; }
        public int cMun { get; set; }
        public string xMun { get; set; }
        public string UF { get; set; }
    }

    /// <summary>Person authorized to download the XML [GA].</summary>
    public class autXML
    {
        public string CNPJ { get; set; }
        public string CPF { get; set; }
    }
}
