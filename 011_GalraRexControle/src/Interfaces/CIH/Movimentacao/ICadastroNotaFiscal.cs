/*
 * Invoice entry screen contract on ITela. A presenter writes and reads header fields such as
 * number, issue and dispatch dates, payment and receipt codes, carrier, driver, plate, state,
 * redispatch, value and the freight flag. It drives the form with clear, lock, unlock and show
 * calls, and turns editing of the issue date and the payment and receipt forms on or off one by
 * one.
 */
using System;
using System.Collections.Generic;
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Interfaces.CIH.Movimentacao
{
    public interface ICadastroNotaFiscal :
        ITela
    {
        string Identificador { get; set; }
        string Numero { get; set; }
        DateTime DataEmissao { get; set; }
        DateTime DataDespacho { get; set; }
        string CodigoFormaPagamento { get; set; }
        /// <summary>
        /// The description and name members here and below are write-only, so the screen displays
        /// them but the caller reads back only the matching codes.
        /// </summary>
        string DescricaoFormaPagamento { set; }
        string CodigoFormaRecebimento { get; set; }
        string DescricaoFormaRecebimento { set; }
        string CodigoTransportadora { get; set; }
        string NomeTransportadora { set; }
        string CodigoMotorista { get; set; }
        string NomeMotorista { set; }
        string Placa { get; set; }
        string UF { get; set; }
        string Redespacho { get; set; }
        decimal Valor { get; set; }
        bool FretePorContaDoEmitente { get; set; }
        void ExibaInconsistencias(IList<string> inconsistencias);
        void LimparCampos();
        void TravarEdicaoCampos();
        void LiberarEdicaoCampos();
        /// <summary>
        /// Two ways to display the same form, standalone or as a sub-screen; the caller picks one.
        /// </summary>
        void Mostrar();
        void MostrarComoSubTela();
        void HabilitarEdicaoDataEmissao(bool habilitar);
        void HabilitarEdicaoFormaPagamento(bool habilitar);
        void HabilitarEdicaoFormaRecebimento(bool habilitar);
    }
}
