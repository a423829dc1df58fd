/*
 * Declares a panel controller in which ObtenhaDadosGradePainel yields dtoItemVendido rows for a
 * long customer id, two counts and a window flag. Both chart builders take such a list and return
 * dtoDadosGraficos, so the grid rows can feed the pie and bar charts.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Venda;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalraRex.Controle.Interfaces.Controladores.PaineisGerenciais
{
    public interface IControladorPainelAnaliseComprasCliente
    {
        dtoDadosGraficos ObtenhaDadosGraficoPizza(IList<dtoItemVendido> item);

        dtoDadosGraficos ObtenhaDadosGraficoBarras(IList<dtoItemVendido> item);

        IList<dtoItemVendido> ObtenhaDadosGradePainel(long cliente, long analiseComprasQtsMes, int quantidade, bool considerarJanela);
    }
}
