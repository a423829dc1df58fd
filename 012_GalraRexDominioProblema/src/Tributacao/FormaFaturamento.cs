/*
 * Groups tax properties under a billing form and picks one by state and tax registration code.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;

namespace GalraRex.DominioProblema.Tributacao
{
    [Serializable]
    public class FormaFaturamento: IFormaFaturamento
    {
        public long Codigo { get; set; }

        public string Nome { get; set; }

        public IList<IPropriedadeTributacao> PropriedadesTributacao { get; set; }

        /*
         * Retorna uma instancia de propriedade de tributacao, de acordo
         * com os parametros passados na chamada do metodo.
         */
        public IPropriedadeTributacao PropriedadesTributacaoPorEstadoMaisCadastroTributacao(string ufEstado, long codCadastroTributacao)
        {
            // Linear scan returning the first entry whose Estado equals ufEstado and whose
            // registration code matches; no match returns null, and PropriedadesTributacao and
            // each entry's Estado and CadastroTributacao must be non-null.
            foreach (IPropriedadeTributacao propriedadeTributacao in PropriedadesTributacao)
            {
                if (propriedadeTributacao.Estado.Equals(ufEstado) && propriedadeTributacao.CadastroTributacao.Codigo.Equals(codCadastroTributacao))
                    return propriedadeTributacao;
            }
            return null;
        }
    }
}
