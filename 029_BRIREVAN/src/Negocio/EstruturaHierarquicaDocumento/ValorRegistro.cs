/*
 * Holds a record's field values keyed by field number and renders them as one separated text line.
 */
using System;
using System.Collections.Generic;
using BRIREVAN.InterfacesNegocio;
using BRIREVAN.Ajudantes.PreparadorDeDocumento;

namespace BRIREVAN.Negocio.EstruturaHierarquicaDocumento 
{
    public class ValorRegistro : IValorRegistro
    {
        IDictionary<int, IValorCampo> _valor = new Dictionary<int, IValorCampo>();

        public String ObtenhaValor(int numero)
        {
            return _valor.ContainsKey(numero) ? _valor[numero].Valor : "";
        }

        /// <summary>
        /// Only replaces values that were already added; for an unknown number nothing is stored
        /// and false is returned.
        /// </summary>
        public Boolean AtribuaValor(int numero, string valor)
        {
            Boolean retorno = _valor.ContainsKey(numero);
            if (retorno)  _valor[numero].Valor = valor;
            return retorno;
        }

        /// <summary>
        /// Dictionary.Add rejects a number that is already present with ArgumentException.
        /// </summary>
        public void AdicioneValorCampo(int numero, IValorCampo valor)
        {
            _valor.Add(numero, valor);
        }


        /// <summary>
        /// Example with separator "|", visible fields A and B and a hidden C: the result is |A|B|
        /// followed by CRLF. Fields appear in the dictionary's enumeration order, not sorted by
        /// number.
        /// </summary>
        public override string ToString()
        {
            var ret = new System.Text.StringBuilder();
            var separador = GerenteComposicaoEstruturaHierarquica.Instancia.ObtenhaSeparador().Invoke();
            var quebraLinha = "\r\n";
            ret.Append(separador);
            foreach (var valorCampo in _valor.Values) 
                if(!valorCampo.Oculto) ret.Append(valorCampo.ToString()).Append(separador);
            ret.Append(quebraLinha);
            return ret.ToString();
        }
    }
}
