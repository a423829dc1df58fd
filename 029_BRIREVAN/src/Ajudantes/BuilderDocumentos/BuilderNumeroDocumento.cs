/*
 * Renders a document-number field through the field's formatter, then trims leading and trailing
 * whitespace from the result.
 */
using BRIREVAN.InterfacesNegocio;

namespace BRIREVAN.Ajudantes.BuilderDocumentos
{
    public class BuilderNumeroDocumento : BuilderInformacao
    {
        public override string RetorneInformacao(IValorCampo informacao)
        {
            return informacao.Referencia.Formatador(informacao).Trim();
        }
    }
}
