using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using System.Collections;

namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Tributacao
{
    /// <summary>
    /// Tax properties attached to an invoicing method; extends IObjetoRemoto without the
    /// ObjetoRemoto attribute.
    /// </summary>
    public interface IFachadaPropriedadeTributacao : IObjetoRemoto 
    {
        /// <summary>
        /// Returns every tax property of the invoicing method, for all states.
        /// </summary>
        IList<IPropriedadeTributacao> ObtenhaPropriedadesTributacaoDaFormaFaturamento(long codFormaFaturamento);

        /// <summary>
        /// Obtém a propriedade indicada pelo filtro por Forma de Faturamento e Forma de Tributação num certo estado, usando como estado de origem o estado da DF-e
        /// </summary>
        /// <param name="codFormaFaturamento">Código da Forma de Faturamento. Obrigatório.</param>
        /// <param name="codCadastroTributacao">Código da Forma de Tributação. Opcional.</param>
        /// <param name="uf">Opcional</param>
        IPropriedadeTributacao ObtenhaPropriedadeTributacao(long codFormaFaturamento, long codCadastroTributacao, string uf);
    }
}
