/*
 * Passes text codes to the DFe distribution facade. Each method creates a new facade through
 * CriadorFachadaDistribuicaoDFe, converts the code with long.Parse, and returns the facade's
 * entity or XML. long.Parse throws on null, non-numeric or out-of-range codes.
 */
using GalraRex.PrototipoCriador.Criadores.Fachada.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;


namespace GalraRex.Controle.Controladores.Movimentacao.Adaptadores
{
    public class AdaptadorDistribuicaoDFe : Interfaces.Controladores.Movimentacao.IAdaptadorDistribuicaoDFe
    {
        /// <summary>
        /// Example: Codigo "42" becomes 42L before the lookup. "4a" throws FormatException before
        /// the facade is reached.
        /// </summary>
        public IDistribuicaoDFe ObterDistribuicaoDFePeloCodigo(string Codigo)
        {
            PrototipoCriador.Interfaces.Fachada.Movimentacao.IFachadaDistribuicaoDFe
               fachada = CriadorFachadaDistribuicaoDFe.CrieFachadaDistribuicaoDFe();
            return fachada.ObterDistribuicaoDFePeloCodigo(long.Parse(Codigo));
        }

        /// <summary>
        /// Uses the same parsing rule as ObterDistribuicaoDFePeloCodigo, but returns the facade's
        /// XML text instead of the entity.
        /// </summary>
        public string ObterXmlDistribuicaoDFePeloCodigo(string Codigo)
        {
            PrototipoCriador.Interfaces.Fachada.Movimentacao.IFachadaDistribuicaoDFe
              fachada = CriadorFachadaDistribuicaoDFe.CrieFachadaDistribuicaoDFe();
            return fachada.ObterXmlDistribuicaoDFePeloCodigo(long.Parse(Codigo));
        }
    }
}
