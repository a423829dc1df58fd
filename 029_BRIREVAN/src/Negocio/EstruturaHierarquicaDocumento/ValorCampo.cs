/*
 * A single field's value in a data record, tied to the layout field that describes it and flagged
 * as hidden or not.
 */
using System;
using BRIREVAN.Excecoes;
using BRIREVAN.Fabricas;
using BRIREVAN.Formatacao;
using BRIREVAN.InterfacesNegocio;
using  BRIREVAN.Ajudantes.BuilderDocumentos;
using BRIREVAN.Enumeradores;

namespace BRIREVAN.Negocio.EstruturaHierarquicaDocumento
{
    public class ValorCampo : IValorCampo 
    {
        public ValorCampo(String valor, ICampo referencia, Boolean oculto) 
        {
            Referencia = referencia;
            Valor = valor;
            Oculto = oculto;
        }

        #region implementacao IValorCampo
        public ICampo Referencia
        {get; set;}

        public String Valor
        { get; set; }

        public Boolean Oculto
        { get; set; }
        #endregion

        #region override metodos padroes
        /// <summary>
        /// Asks the shared builder factory for a builder matching the referenced field's format and
        /// lets it render this value; a null Referencia or an unregistered format throws.
        /// </summary>
        public override string ToString()
        {
            var fabrica = FabricaBuilderDocumento.GetInstancia();
            var builder = fabrica.CrieBuider(Referencia.Formato);
            return builder.RetorneInformacao(this);
        }
        #endregion
    }
}
