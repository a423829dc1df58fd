/*
 * Supports a report screen that summarizes seller positivity.
 * ObtenhaDadosSumarioPositivacaoVendedor logs its call at debug level and passes the filter and
 * the date range to the sales facade, returning its rows unchanged. The setter methods copy the
 * chosen seller, region, client or city onto the form through a cast to
 * IFrmSumarioPositivacaoVendedor. IniciaIntervaloDatas fills the start and end date fields with
 * the first and last day of the current month, in day/month/year text.
 */
using System;
using System.Collections.Generic;
using GalraRex.Controle.Interfaces.CIH;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Venda.Relatorios;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Venda.Relatorios;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Venda;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Persistencia;
using JalteTia.Utilitarios;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using System.Reflection;

namespace GalraRex.Controle.Controladores.Movimentacao.Vendas.Relatorios
{
    public class ControladorSumarioPositivacaoVendedor : ControladorAbstratoApresentacao, IControladorSumarioPositivacaoVendedor
    {
        public ControladorSumarioPositivacaoVendedor(ITela tela)
            : base(tela)
        {
        }

        public ControladorSumarioPositivacaoVendedor(ITela tela, bool ehControladorPadrao)
            : base(tela, ehControladorPadrao)
        {
        }

        public IList<ISumarioPositivacaoVendedor> ObtenhaDadosSumarioPositivacaoVendedor(AjudanteDadosFiltragem ajudanteDadosFiltragem, DateTime dtInicio, DateTime dtFim)
        {
            UtilitarioLogger.EscrevaLogDebug("Conectando com a fachada!", MethodBase.GetCurrentMethod().DeclaringType);
            var fachadaVenda = CriadorFachadasVenda.CrieFachadaVenda();

            // The log text joins the filter object's ToString with both dates, which are formatted
            // in the current culture.
            UtilitarioLogger.EscrevaLogDebug("Executando fachada.ObtenhaSumarioPositivacaoVendedor(" +
                ajudanteDadosFiltragem + "," + dtInicio + "," + dtFim + ")", MethodBase.GetCurrentMethod().DeclaringType);
            // The dates are passed through without checking their order or range.
            return fachadaVenda.ObtenhaSumarioPositivacaoVendedor(ajudanteDadosFiltragem, dtInicio, dtFim);
        }

        /// <summary>
        /// The cast throws InvalidCastException when the screen does not implement
        /// IFrmSumarioPositivacaoVendedor; the same holds for the other setters.
        /// </summary>
        public void SetDadosVendedor(IFuncionario vendedor)
        {
            ((IFrmSumarioPositivacaoVendedor)_tela).Vendedor = vendedor;
        }

        public void IniciaIntervaloDatas()
        {
            // The start field is always day 01 of the current month and year.
            ObtenhaComponente("txtDataInicial").Valor = "01/" + DateTime.Now.ToString("MM/yyyy");
            var mes = DateTime.Now.Month;
            var ano = DateTime.Now.Year;

            // DaysInMonth accounts for month length and leap years; the "00" format pads single
            // digits, and a 30-day month gives "30".
            var ultimoDia = DateTime.DaysInMonth(ano, mes).ToString("00");

            ObtenhaComponente("txtDataFinal").Valor = ultimoDia + "/" + mes.ToString("00") + "/" + ano.ToString();
        }

        public void SetDadosRegiao(IRegiao regiao)
        {
            ((IFrmSumarioPositivacaoVendedor)_tela).Regiao = regiao;
        }

        public void SetDadosCliente(ICliente cliente)
        {
            ((IFrmSumarioPositivacaoVendedor)_tela).Cliente = cliente;
        }

        public void SetDadosCidade(ICidade cidade)
        {
            ((IFrmSumarioPositivacaoVendedor)_tela).Cidade = cidade;
        }
    }
}
