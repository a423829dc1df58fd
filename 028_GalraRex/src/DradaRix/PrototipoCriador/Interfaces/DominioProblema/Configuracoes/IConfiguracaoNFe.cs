/*
 * Holds the NFe settings: an Int64 key, an Int32 environment, and the version, logo, certificate
 * serial number and certificate type as strings.
 */
using System;

namespace DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes
{
    public interface IConfiguracaoNFe
    {
        Int64 Codigo { get; set; }
        Int32 Ambiente { get; set; }
        String Versao { get; set; }
        String Logo { get; set; }
        String NumeroSerieCertificado { get; set; }
        String TipoCertificado { get; set; }
    }
}
