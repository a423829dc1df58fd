/*
 * Contract for stock processing driven by DtoProcessamentoEstoque: a normal run and a balance run,
 * a check on two dates, building an IInventario, and computing a prior balance. Both inventory
 * methods return IInventario and CalculaSaldoAnterior also takes one, so a list built by
 * PreencheListaProcessamentoEstoque can be passed into it.
 */
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Estoque;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Estoque;


namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Estoque
{
    public interface IMapeadorProcessamentoEstoque
    {
        bool ProcessaEstoqueNormal(DtoProcessamentoEstoque dtoProcEstoque);
       
        bool ProcessaEstoqueBalanco(DtoProcessamentoEstoque dtoProcEstoque);

        bool ValidaSaldoInicialLocalizado(DateTime datalocalizada,DateTime datainicial);
        
        IInventario PreencheListaProcessamentoEstoque(DtoProcessamentoEstoque dtoProcEstoque);

        IInventario CalculaSaldoAnterior(DtoProcessamentoEstoque dtoProcEstoque,IInventario inventario);
    }
}
