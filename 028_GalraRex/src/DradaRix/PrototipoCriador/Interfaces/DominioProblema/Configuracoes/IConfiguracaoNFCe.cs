/*
 * Holds the NFCe settings: key, environment, version, the IdToken and CSC strings, and an offline
 * contingency flag with its activation time and justification text.
 */
using System;

namespace DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes
{
    public interface IConfiguracaoNFCe
    {
        Int64 Codigo { get; set; }
        Int32 Ambiente { get; set; }
        String Versao { get; set; }
        String IdToken { get; set; }
        String CSC { get; set; }
        Boolean ContingenciaOffLine { get; set; }
        DateTime DataHoraAtivacaoContigencia { get; set; }
        String Justificativa { get; set; }

    }
}
