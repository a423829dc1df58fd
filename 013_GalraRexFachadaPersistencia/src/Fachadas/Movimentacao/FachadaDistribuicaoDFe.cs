/*
 * Reads a DistribuicaoDFe record by its numeric code, either as a domain object or as its XML
 * string, creating a new MapeadorDistribuicaoDFe for each lookup.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using JalteTia.Distribuicao;

namespace GalraRex.FachadaPersistencia.Fachadas.Movimentacao
{
    public class FachadaDistribuicaoDFe : ObjetoRemotoAbstrato, IFachadaDistribuicaoDFe
    {
        public IDistribuicaoDFe ObterDistribuicaoDFePeloCodigo(long Codigo)
        {
            return (new MapeadorDistribuicaoDFe()).ObterDistribuicaoDFePeloCodigo(Codigo);
        }

        /// <summary>
        /// The mapper's XML string is returned as is, and nothing here parses it.
        /// </summary>
        public string ObterXmlDistribuicaoDFePeloCodigo(long Codigo)
        {
            return (new MapeadorDistribuicaoDFe()).ObterXmlDistribuicaoDFePeloCodigo(Codigo);
        }
    }
}
