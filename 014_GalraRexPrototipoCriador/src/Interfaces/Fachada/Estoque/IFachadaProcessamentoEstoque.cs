/*
 * Remote contract for stock processing driven by a DtoProcessamentoEstoque: run normal processing,
 * build an inventory from it, compute the prior balance onto an inventory, and validate a located
 * date against an initial date.
 */
namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Estoque
{
    using System;
    using DominioProblema.DTO.Estoque;
    using DominioProblema.Estoque;
    using JalteTia.Anotadores.Distribuicao;
    using JalteTia.Distribuicao.Interfaces;
 
    [ObjetoRemoto]
    public interface IFachadaProcessamentoEstoque : IObjetoRemoto
    {
        bool ProcessaEstoqueNormal(DtoProcessamentoEstoque dtoProcEstoque);
        bool ValidaSaldoInicialLocalizado(DateTime datalocalizada, DateTime datainicial);
        IInventario PreencheListaProcessamentoEstoque(DtoProcessamentoEstoque dtoProcEstoque);
        IInventario CalculaSaldoAnterior(DtoProcessamentoEstoque dtoProcEstoque, IInventario inventario);
    }
}
