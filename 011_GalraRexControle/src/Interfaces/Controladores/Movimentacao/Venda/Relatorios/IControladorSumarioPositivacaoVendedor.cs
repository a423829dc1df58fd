/*
 * Declares a report controller that returns ISumarioPositivacaoVendedor rows filtered by an
 * AjudanteDadosFiltragem and a start and end DateTime. It also has commands to set the seller as
 * an IFuncionario and to initialise the date interval.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Venda;
using JalteTia.Persistencia;

namespace GalraRex.Controle.Interfaces.Controladores.Movimentacao.Venda.Relatorios
{
    public interface IControladorSumarioPositivacaoVendedor
    {
        IList<ISumarioPositivacaoVendedor> ObtenhaDadosSumarioPositivacaoVendedor(AjudanteDadosFiltragem ajudanteDadosFiltragem, DateTime dtInicio, DateTime dtFim);
        void SetDadosVendedor(IFuncionario vendedor);
        void IniciaIntervaloDatas();
    }
}
