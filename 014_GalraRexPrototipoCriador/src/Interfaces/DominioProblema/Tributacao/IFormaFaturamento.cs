/*
 * Holds an invoicing form and its tax properties, with a lookup that picks one property by state
 * code and tax registration code.
 */
using System.Collections.Generic;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao
{
    public interface IFormaFaturamento
    {
        long Codigo { get; set; }
        string Nome { get; set; }

        IList<IPropriedadeTributacao> PropriedadesTributacao { get; set; }


        IPropriedadeTributacao PropriedadesTributacaoPorEstadoMaisCadastroTributacao(string ufEstado, long codCadastroTributacao);

    }
}
