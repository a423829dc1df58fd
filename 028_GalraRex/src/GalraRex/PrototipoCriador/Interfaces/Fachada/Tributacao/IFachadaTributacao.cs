/*
 * Remote tax facade that works on a dtoTributacao and on service retention identified by a
 * sequence number.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Tributacao;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;

namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Tributacao
{
    [ObjetoRemoto]
    public interface IFachadaTributacao : IObjetoRemoto
    {
        long ExecuteAtualizacao(dtoTributacao tributacao);
        string VerifiqueFormaFaturamento(dtoTributacao tributacao);
        void VerifiquePropriedadeTributaca(dtoTributacao tributacao);
        void CalculeRetencaoServico(int sequencia);
        /// <summary>
        /// ObtenhaRetencaoServico is overloaded by argument type. An int argument returns a string,
        /// while a long returns a list of dtoTributoRetido. A literal such as 5 therefore picks
        /// this string version.
        /// </summary>
        string ObtenhaRetencaoServico(int sequencia);
        IList<dtoTributoRetido> ObtenhaRetencaoServico(long sequencia);
    }
}
