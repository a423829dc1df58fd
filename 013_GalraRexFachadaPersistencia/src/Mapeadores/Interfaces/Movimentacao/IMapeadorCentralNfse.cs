using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao
{
    /// <summary>
    /// Persistence contract for electronic service invoice (NFS-e) transactions. Every query except
    /// Localizar is scoped by a company code, so results from different companies never mix in
    /// those calls.
    /// </summary>
    public interface IMapeadorCentralNfse
    {
        /// <summary>
        /// Insere uma nota fiscal no banco
        /// </summary>
        /// <param name="dominio">Nota a ser inserida.</param>
        void Inserir(ICentralNfse dominio);

        /// <summary>
        /// Exclui uma nota fiscal do banco
        /// </summary>
        /// <param name="codigo">Código da Nota Fiscal.</param>
        void Excluir(long codigo, bool excluirMovimentacao, bool vendaOcorreuHoje);

        /// <summary>
        /// Altera uma nota do banco
        /// </summary>
        /// <param name="dominio">Nota a ser alterada.</param>
        void Alterar(ICentralNfse dominio);

        /// <summary>
        /// Busca uma nota/transação no banco
        /// </summary>
        /// <param name="codigo">Código da nota/Transação</param>
        /// <returns>a Nota/Transação</returns>
        ICentralNfse Localizar(long codigo);

        /// <summary>
        /// Oberta as Notas/transações entre duas datas
        /// </summary>
        /// <param name="dataInicial">Data inicial do período</param>
        /// <param name="dataFinal">Data final do período</param>
        /// <returns>Notas/Transações nas datas</returns>
        IList<ICentralNfse> ObtenhaTodosPorPeriodo(string dataInicial, string dataFinal, long empresa);

        /// <summary>
        /// Busca pela nota/transação por meio do número de nota.
        /// </summary>
        /// <param name="numeroNf">Número da nota</param>
        /// <returns>A nota/transação com o número de nota informado</returns>
        ICentralNfse ObtenhaPorNumeroNf(long numeroNf, long empresa);

        /// <summary>
        /// Obtem as ultimas 30 Transações realizadas de notificação da receitaNfse Nfse
        /// </summary>
        /// <returns>Retorna as ultimas 30 Transações realizadas de notificação da receitaNfse Nfse</returns>
        IList<ICentralNfse> ObtenhaUltimas30Transacoes(long empresa);

        /// <summary>
        /// Obtem as Transações realizadas de notificação da receitaNfse Nfse do dia e que esteja com a receitaFiscal
        /// </summary>
        /// <returns>Retorna as Transações realizadas de notificação da receitaNfse Nfse do dia e que esteja com a receitaFiscal</returns>
        IList<ICentralNfse> ObtenhaTransacoesDeHoje(long empresa);

        /// <summary>
        /// Obtem as Transações realizadas de notificação da receitaNfse Nfse.
        /// </summary>
        /// <returns>Retorna as Transações realizadas de notificação da receitaNfse Nfse</returns>
        IList<ICentralNfse> ObtenhaTransacoesPendentes(long empresa);
    }
}
