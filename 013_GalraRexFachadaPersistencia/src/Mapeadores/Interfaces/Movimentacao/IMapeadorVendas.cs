/*
 * Extends the movement mapper with three best-selling item queries for a client, each taking a
 * months-of-analysis count and a quantity. The grade variant adds a flag for considering a window.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Venda;
using System.Collections.Generic;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao
{
    public interface IMapeadorVendas : IMapeadorMovimentacao
    {
        IList<dtoItemVendido> ConsulteMaisVendidos(long codigoCliente, long analiseComprasQtsMes,  int quantidade);

        IList<dtoItemVendido> ConsulteMaisVendidoJanelaMes(long codigoCliente, long analiseComprasQtsMes, int quantidade);

        IList<dtoItemVendido> ConsulteMaisVendidosGrade(long cliente, long analiseComprasQtsMes, int quantidade, bool considerarJanela);
    }
}
