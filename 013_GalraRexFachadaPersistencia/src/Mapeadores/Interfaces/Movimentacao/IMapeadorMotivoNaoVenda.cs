/*
 * Declares listing, save, delete and update of no-sale reasons, plus a salesperson activation
 * summary selected by a filter helper and a start and end date.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Venda;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using JalteTia.Persistencia;
using System;
using System.Collections.Generic;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao
{
    public interface IMapeadorMotivoNaoVenda
    {
        IList<IMotivoNaoVenda> ObtenhaTodos();
        /// <summary>
        /// Save and update return an IMotivoNaoVenda, while delete reports its outcome only as a
        /// bool.
        /// </summary>
        IMotivoNaoVenda Salvar(IMotivoNaoVenda produto);
        bool Excluir(IMotivoNaoVenda produto);
        IMotivoNaoVenda Alterar(IMotivoNaoVenda produto);
        IList<ISumarioPositivacaoVendedor> ObtenhaSumarioPositivacaoVendedor(AjudanteDadosFiltragem ajudanteDadosFiltragem, DateTime dtInicio, DateTime dtFim);

    }
}
