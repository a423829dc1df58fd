/*
 * Declares a sales contract that lists, saves, deletes and changes IMotivoNaoVenda records. It
 * also builds an ISumarioPositivacaoVendedor summary per seller. It carries the ObjetoRemoto
 * attribute but does not extend IObjetoRemoto.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using System.Collections;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Venda;
using JalteTia.Persistencia;

namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao
{
    [ObjetoRemoto]
    public interface IFachadaVenda
    {
        IList<IMotivoNaoVenda> ObtenhaTodos();
        /// <summary>
        /// Salvar and Alterar return an IMotivoNaoVenda, while Excluir answers only with a Boolean.
        /// </summary>
        IMotivoNaoVenda Salvar(IMotivoNaoVenda produto);
        Boolean Excluir(IMotivoNaoVenda produto);
        IMotivoNaoVenda Alterar(IMotivoNaoVenda produto);
        /// <summary>
        /// Filtering comes from an AjudanteDadosFiltragem object plus separate start and end
        /// DateTime values.
        /// </summary>
        IList<ISumarioPositivacaoVendedor> ObtenhaSumarioPositivacaoVendedor(AjudanteDadosFiltragem ajudanteDadosFiltragem, DateTime dtInicio, DateTime dtFim);
    }
}
