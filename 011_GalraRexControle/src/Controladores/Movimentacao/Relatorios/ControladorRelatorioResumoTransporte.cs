/*
 * Presentation controller for the transport summary report. Both constructors pass the screen, and
 * optionally the default-controller flag, to ControladorAbstratoApresentacao.
 * ObtenhaDadosRelatorio creates a movement facade on each call and forwards the query criteria to
 * it unchanged. It returns the facade's per-period transport DTOs, so all filtering happens in the
 * facade.
 */
using System.Collections.Generic;
using JalteTia.Apresentacao.Interfaces;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao.Relatorios;
using JalteTia.Apresentacao;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using GalraRex.PrototipoCriador.Criadores.Fachada;


namespace GalraRex.Controle.Controladores.Movimentacao.Relatorios
{
    public class ControladorRelatorioResumoTransporte : ControladorAbstratoApresentacao, GalraRex.Controle.Interfaces.CIH.Movimentacao.Relatorios.IControladorRelatorioResumoTransporte
    {
        public ControladorRelatorioResumoTransporte(ITela tela) : base(tela) { }

        public ControladorRelatorioResumoTransporte(ITela tela, bool EhControladorPadrao)
            :
            base(tela, EhControladorPadrao)
        {

        }

        /// <summary>
        /// Keeps no state between calls; each call gets a fresh facade from
        /// CriadorFachadaMovimentacao.
        /// </summary>
        public IList<PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.DTOTransportesPeriodo> ObtenhaDadosRelatorio(IList<JalteTia.DominioProblema.AjudanteConsulta.CaracteristicasAplicacaoConsulta> criterios)
        {
            IFachadaMovimentacao fachadaMovimentacao =
                CriadorFachadaMovimentacao.CrieFachadaMovimentacao();

            return fachadaMovimentacao.ObtenhaDadosTransportePeriodo(criterios);
        }


    }
}
