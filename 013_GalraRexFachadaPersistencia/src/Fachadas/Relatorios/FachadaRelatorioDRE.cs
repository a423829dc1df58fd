/*
 * Gets DRE results for a GeracaoDRE request from a new MapeadorRelatorioDRE and keeps no state.
 */
using GalraRex.DominioProblema.Relatorios.DRE;
using GalraRex.FachadaPersistencia.Mapeadores.Relatorios;

namespace GalraRex.FachadaPersistencia.Fachadas.Relatorios
{
    public class FachadaRelatorioDRE
    {
        public ResultadoDRE ObterResultados(GeracaoDRE geracao)
        {
            return new MapeadorRelatorioDRE().ObterResultados(geracao);
        }
    }
}
