/*
 * Turns a time field's value into output text. The field's own formatter is used when set;
 * otherwise the value is parsed and written on a 24-hour clock with seconds.
 */
using System;
using BRIREVAN.InterfacesNegocio;


namespace BRIREVAN.Ajudantes.BuilderDocumentos
{
    public class BuilderHora : BuilderInformacao
    {
        public override string RetorneInformacao(IValorCampo informacao)
        {
            return informacao.Referencia.Formatador != null ?
                informacao.Referencia.Formatador(informacao) :
                DateTime.Parse(informacao.Valor).ToString("HH:mm:ss");
        }
    }
}
