/*
 * Holds the NFSe settings as six lower-case properties: environment, timeout, version, a directory
 * and two URL strings; IFachadaConfiguracaoNFSe returns it per company.
 */
using System;

namespace DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes
{
    public interface IConfiguracaoNFSe
    {
        Int32 ambiente { get; set; }
        Int32 timeout { get; set; }
        String versao { get; set; }
        String diretorio { get; set; }
        String urlwebservice { get; set; }
        String urlretornomunicipio { get; set; }
    }
}
