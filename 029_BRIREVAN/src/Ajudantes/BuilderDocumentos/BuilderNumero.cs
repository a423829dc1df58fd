/*
 * Renders a numeric field by calling the field's formatter directly, with no default format of its
 * own.
 */
using BRIREVAN.InterfacesNegocio;

namespace BRIREVAN.Ajudantes.BuilderDocumentos
{
    public class BuilderNumero : BuilderInformacao
    {
        public override string RetorneInformacao(IValorCampo informacao)
        {
            return informacao.Referencia.Formatador(informacao);
        }
    }
}
