/*
 * Remote contract for fixed-asset movements: insert, update, delete, list per company, and search
 * by a date range plus an initials string.
 */
namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao
{
    using System;
    using System.Collections.Generic;
    using DominioProblema.BemImobilizado;
    using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
    using JalteTia.Anotadores.Distribuicao;
    using JalteTia.Distribuicao.Interfaces;

    [ObjetoRemoto]
    public interface IFachadaMovimentacaoBemImobilizado : IObjetoRemoto
    {
        void InsiraMovimentacao(IMovimentacaoBemImobilizado MovimentacaoBemImobilizado);
        void Atualize(IMovimentacaoBemImobilizado MovimentacaoBemImobilizado);
        /// <summary>
        /// Returns a concrete List rather than the IList used by ObtenhaMovimentacoes, so
        /// implementations must build a List.
        /// </summary>
        List<IMovimentacaoBemImobilizado> ObtenhaPorPeriodo(DateTime dataInicio, DateTime dataFinal, string Iniciais);
        IList<IMovimentacaoBemImobilizado> ObtenhaMovimentacoes(IEmpresa empresa);
        void Exclua(IMovimentacaoBemImobilizado movimentacao);
    }
}
