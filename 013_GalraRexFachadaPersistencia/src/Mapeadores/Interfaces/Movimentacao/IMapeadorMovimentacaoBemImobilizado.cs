/*
 * Declares insert, update, delete and two listings of fixed-asset movements: one by a date range
 * plus Iniciais text, the other by company.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao
{
    public interface IMapeadorMovimentacaoBemImobilizado
    {
        void Atualize(IMovimentacaoBemImobilizado ImovimentacaoBem);
        void Insira(IMovimentacaoBemImobilizado IMovimentacaoBemImobilizado);
        /// <summary>
        /// This listing returns a concrete List, while the company listing returns IList.
        /// </summary>
        List<IMovimentacaoBemImobilizado> ObtenhaPorPeriodo(DateTime dataInicio, DateTime dataFinal, string Iniciais);
        IList<IMovimentacaoBemImobilizado> ObtenhaMovimentacoes(DradaRix.PrototipoCriador.Interfaces.DominioProblema.IEmpresa empresa);

        void Exclua(IMovimentacaoBemImobilizado movimentacao);
    }
}
