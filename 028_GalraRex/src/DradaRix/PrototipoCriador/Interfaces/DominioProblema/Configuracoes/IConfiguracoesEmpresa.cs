/*
 * Maps long keys to IConfiguracao objects; as an IDictionary it keeps at most one entry per key.
 */
using System.Collections.Generic;

namespace DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes
{
    public interface IConfiguracoesEmpresa
    {
        IDictionary<long, IConfiguracao> Configuracoes { get; set; }
    }
}
