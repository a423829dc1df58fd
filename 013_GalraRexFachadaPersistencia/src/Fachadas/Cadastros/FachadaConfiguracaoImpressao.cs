/*
 * Forwards a printer name to a newly built MapeadorConfiguracaoImpressao and returns its
 * ConfiguracaoImpressao result unchanged; the class itself holds no state.
 */
using GalraRex.DominioProblema.Cadastros;
using GalraRex.FachadaPersistencia.Mapeadores.Cadastros;

namespace GalraRex.FachadaPersistencia.Fachadas.Cadastros
{
    public class FachadaConfiguracaoImpressao
    {
        public ConfiguracaoImpressao ObterConfiguracaoImpressora(string impressora)
        {
            return new MapeadorConfiguracaoImpressao().ObterConfiguracaoImpressora(impressora);
        }
    }
}
