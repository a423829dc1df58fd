/*
 * Turns a date field's value into output text. The field's own formatter is used when set;
 * otherwise the value is parsed and written year first with the culture's date separator.
 */
using System;
using BRIREVAN.InterfacesNegocio;


namespace BRIREVAN.Ajudantes.BuilderDocumentos
{
    public class BuilderData : BuilderInformacao
    {
        public override string RetorneInformacao(IValorCampo informacao)
        {
            return informacao.Referencia.Formatador != null ?
                informacao.Referencia.Formatador(informacao) :
                DateTime.Parse(informacao.Valor).ToString("yyyy/MM/dd");
        }
    }
}
