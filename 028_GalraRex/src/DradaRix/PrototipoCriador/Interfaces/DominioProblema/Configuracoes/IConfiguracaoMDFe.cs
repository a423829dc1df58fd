/*
 * Holds the MDFe settings reached through ConfiguracaoMDFe: key and number, series and model,
 * environment, version, emitter and emission types, and the RNTRC.
 */
using System;

namespace DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes
{
    public interface IConfiguracaoMDFe
    {
        Int64 Codigo { get; set; }
        Int64 Numero { get; set; }
        Int32 Serie { get; set; }
        Int32 Modelo { get; set; }
        Int32 Ambiente { get; set; }
        String Versao { get; set; }
        Int32 TipoEmitente { get; set; }
        Int32 TipoEmissao { get; set; }
        Int64 RNTRC { get; set; }
    }
}
