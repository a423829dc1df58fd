/*
 * Renders a text field through the field's formatter and trims surrounding whitespace, just as the
 * document-number builder does.
 */
using System;
using BRIREVAN.InterfacesNegocio;

namespace BRIREVAN.Ajudantes.BuilderDocumentos
{
    public class BuilderTexto : BuilderInformacao
    {
        public override string RetorneInformacao(IValorCampo informacao)
        {
            return informacao.Referencia.Formatador(informacao).Trim();
        }
    }
}
