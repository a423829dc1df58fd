/*
 * Controller contract for the transport summary report: from a list of query criteria it returns
 * the report data as a list of DTOTransportesPeriodo entries.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao;
using JalteTia.DominioProblema.AjudanteConsulta;

namespace GalraRex.Controle.Interfaces.CIH.Movimentacao.Relatorios
{
    public interface IControladorRelatorioResumoTransporte
    {
        IList<DTOTransportesPeriodo> ObtenhaDadosRelatorio(IList<CaracteristicasAplicacaoConsulta> criterios);
    }
}
