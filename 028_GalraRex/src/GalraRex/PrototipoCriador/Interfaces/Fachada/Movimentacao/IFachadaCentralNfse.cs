/*
 * Remote facade that maintains ICentralNfse entries by code and answers per-company queries. These
 * cover a period, an invoice number, recent transactions, today's transactions and pending ones.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using System.Collections.Generic;

namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao
{
    [ObjetoRemoto]
    public interface IFachadaCentralNfse : IObjetoRemoto
    {
        void Inserir(ICentralNfse dominio);
        /// <summary>
        /// Besides the code, deletion takes two flags, so the caller decides both options on every
        /// call.
        /// </summary>
        void Excluir(long codigo, bool eliminarMovimentacao, bool vendaOcorreuHoje);
        void Alterar(ICentralNfse dominio);
        ICentralNfse Localizar(long codigo);

        /// <summary>
        /// The period bounds arrive as strings, so their format is agreed between caller and
        /// implementation; the type does not check it.
        /// </summary>
        IList<ICentralNfse> ObtenhaTodosPorPeriodo(string dataInicial, string dataFinal, long empresa);
        ICentralNfse ObtenhaPorNumeroNf(long numeroNf, long empresa);
        IList<ICentralNfse> ObtenhaUltimas30Transacoes(long empresa);
        IList<ICentralNfse> ObtenhaTransacoesDeHoje(long empresa);
        IList<ICentralNfse> ObtenhaTransacoesPendentes(long empresa);

    
    }
}
