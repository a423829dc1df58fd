/*
 * Remote contract for size grids: fetch one grid by id, list its sizes, and find grids linked to
 * an order, supplier and invoice identifier.
 */
namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Logistica
{
    using System.Collections.Generic;
    using DominioProblema.Logistica;
    using JalteTia.Anotadores.Distribuicao;
    using JalteTia.Distribuicao.Interfaces;

    [ObjetoRemoto]
    public interface IFachadaGrade : IObjetoRemoto
    {
        IGrade ObtenhaGrade(long id);
        IList<ITamanho> ObtenhaTamanhos(long idGrade);
        IList<IGrade> ObtenhaGradePorPedido(long identificadorPedido, long identificadorFornecedor, long identificadorNotaFiscal);
    }
}
