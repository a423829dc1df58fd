/*
 * Turns a filter written in a query language into its final expression, replacing each [property]
 * with the mapping held in the metadata and each ? with the next entry of Valores.
 * ObtenhaExpressao first sets the main query object, then runs SubstituaPropriedades before
 * SubstituaValores. A property with a dot also adds its tables, joins and metadata to that main
 * query object. The text is rewritten in place in QueryLanguage, so a second call works on the
 * already substituted text. Filtro is the concrete class that takes the text and the values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace JalteTia.Persistencia.Mapeamento
{
    [Serializable]
    public abstract class CustomizadorQuery
    {
        /// <summary>
        /// Must be set through RecebaMetaDado before properties are substituted, since
        /// SubstituaExpressao reads property maps and query objects from it.
        /// </summary>
        protected MetadadoAbstrato _metaDado;
        /// <summary>
        /// Values for the ? placeholders, taken in order: the first ? takes index 0.
        /// </summary>
        private object[] _valores = null;
        /// <summary>
        /// Receives the tables, joins and metadata of dotted properties, and is set again at the
        /// start of each substitution.
        /// </summary>
        protected ObjetoQuery _objQueryPrincipal;
        /// <summary>
        /// Working text that every substitution step rewrites.
        /// </summary>
        private string _queryLang;

        public string QueryLanguage
        {
            get { return _queryLang; }
            set { _queryLang = value; }
        }

        public object[] Valores
        {
            get { return _valores; }
            set { _valores = value; }
        }

        /// <summary>
        /// Bloqueia a classe e chama o método "ObtenhaExpressaoProtegido"
        /// </summary>
        public string ObtenhaExpressao(ObjetoQuery objQueryPrincipal)
        {
            // Locks the instance, the same monitor the Synchronized methods use, so nested calls
            // on this thread go on while other threads wait.
            lock (this)
            {
                return ObtenhaExpressaoProtegido(objQueryPrincipal);
            }
        }

        /// <summary>
        /// Chama as rotinas de substituição de propriedades e de valores e retorna a expressão 
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        protected string ObtenhaExpressaoProtegido(ObjetoQuery objQueryPrincipal)
        {
            _objQueryPrincipal = objQueryPrincipal;
            // Properties are resolved first, so the names that SubstituaValorParametadado prepends
            // afterwards are never looked up in the metadata.
            SubstituaPropriedades();
            SubstituaValores();
            return QueryLanguage;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void RecebaMetaDado(MetadadoAbstrato metadado)
        {
            _metaDado = metadado;
        }

        /// <summary>
        /// Stores an object under a name, together with the public property whose value becomes the
        /// condition name = value. A name already present is overwritten rather than added twice.
        /// </summary>
        public void AdicioneValorPropridadeComposta(string nomemetadado, object obj, string propredadeObjeto)
        {
            if (_dicionarioValoresCompostos.Keys.Contains(nomemetadado))
                _dicionarioValoresCompostos[nomemetadado] = new ObjetoConsultaComposto(obj, propredadeObjeto);
            else
                _dicionarioValoresCompostos.Add(nomemetadado, new ObjetoConsultaComposto(obj, propredadeObjeto));
        }

        // A filter built from another keeps that filter's composite values.
        internal void RecebaValoresCompostos(CustomizadorQuery origem)
        {
            // Assigns the same dictionary instance, so entries added later through either filter
            // appear in both.
            _dicionarioValoresCompostos = origem._dicionarioValoresCompostos;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public string SubstituaPropriedades(ObjetoQuery objQueryPrincipal)
        {
            return SubstituaPropriedadesProtegido(objQueryPrincipal);
        }

        /// <summary>
        /// Pairs an object with the name of the property read from it by reflection when the
        /// expression is built.
        /// </summary>
        private class ObjetoConsultaComposto
        {
            private object _valor;
            public object Valor
            {
                get { return _valor; }
                set { _valor = value; }
            }

            private string _propriedadeObjeto;
            public string PropriedadeObjeto
            {
                get { return _propriedadeObjeto; }
                set { _propriedadeObjeto = value; }
            }

            public ObjetoConsultaComposto(object valor, string md)
            {
                Valor = valor;
                PropriedadeObjeto = md;
            }
        }

        private IDictionary<string, ObjetoConsultaComposto> _dicionarioValoresCompostos = new Dictionary<string, ObjetoConsultaComposto>();

        [MethodImpl(MethodImplOptions.Synchronized)]
        private void SubstituaValores()
        {
            SubstituaValorParametadado();
            // Without any ? the value list is never checked against the text.
            if (QueryLanguage.Contains("?"))
            {
                int indice;
                // Starts at -1 and goes up once per pass, so when the loop ends it equals the
                // number of placeholders replaced.
                int i = -1;
                while (true)
                {
                    i++;
                    indice = QueryLanguage.IndexOf("?");
                    if (indice == -1)
                    {
                        break;
                    }
                    SubstituaValor(indice, i);
                }
                // Two placeholders need exactly two values; with three values i ends at 2 and an
                // ApplicationException is thrown.
                if (i != _valores.Length) throw new ApplicationException();

                // This marker becomes a literal ? only after the loop, so it is never taken as a
                // placeholder.
                _queryLang = _queryLang.Replace("(½ºº¿¿ºº¬¬º¿¿¿¬½½¬¬½½)", "?");
            }
        }
        private void SubstituaValorParametadado()
        {

            // Prepends one condition per entry: for entry Cliente.Id on an object whose Id is 5
            // and text Ativo = 1, the result is Cliente.Id = 5 AND Ativo = 1. The value goes in
            // without quotes, and on empty text no AND is added.
            foreach (string nomemetadado in _dicionarioValoresCompostos.Keys)
            {
                ObjetoConsultaComposto objetoConsulta = _dicionarioValoresCompostos[nomemetadado];
                string propriedadeObjeto = objetoConsulta.PropriedadeObjeto;
                // GetProperty gives null when the object has no public property of that name, so
                // GetValue then throws.
                object valobj = objetoConsulta.Valor.GetType().GetProperty(propriedadeObjeto).GetValue(objetoConsulta.Valor, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.GetProperty, null, null, System.Globalization.CultureInfo.CurrentCulture);
                _queryLang = nomemetadado + " = " + (valobj != null ? valobj.ToString() : null) + (_queryLang.Length > 0 ? " AND " + _queryLang : "");
            }
        }
        private void SubstituaCurigaApos(string metadado, object val)
        {
            string[] split = _queryLang.Split(new string[] { metadado }, StringSplitOptions.None);
        }

        private void SubstituaValor(int indiceString, int PosicaoVetor)
        {
            lock (_queryLang)
            {

                // For Nome LIKE '%?%' with value Ana, both neighbours are %. The next % and the ?
                // are removed, %Ana% is inserted where the ? was, and the old % before it is
                // removed, giving Nome LIKE '%Ana%'.
                Boolean anteriorCaractereDepois = (QueryLanguage.Substring(indiceString - 1, 1) == "%");
                Boolean proximoCaractereDepois = (indiceString + 1 <= QueryLanguage.Length - 1 ? QueryLanguage.Substring(indiceString + 1, 1) == "%" : false);
                if (proximoCaractereDepois) _queryLang = QueryLanguage.Remove(indiceString + 1, 1);
                _queryLang = QueryLanguage.Remove(indiceString, 1);
                object val = this._valores[PosicaoVetor];
                // The value is a literal: its quotes are doubled, and text other than a plain number
                // is quoted where the filter leaves the placeholder outside quotes.
                string texto = val != null ? val.ToString().Replace("'", "''") : null;
                // An even count of quotes before the placeholder means it lies outside quotes:
                // Nome = ? with O'Neil gives Nome = 'O''Neil', while a string that EhNumero
                // accepts stays bare.
                if (val is string && !Utilitarios.UtilitarioGeral.EhNumero(texto) && QueryLanguage.Substring(0, indiceString).Count(c => c == '\'') % 2 == 0)
                    texto = "'" + texto + "'";
                val = (anteriorCaractereDepois ? "%" : "") + texto + (proximoCaractereDepois ? "%" : "");
                _queryLang = QueryLanguage.Insert(indiceString, val.ToString());
                // This removal comes last, so indiceString still points at the inserted value when
                // the insert runs.
                if (anteriorCaractereDepois) _queryLang = QueryLanguage.Remove(indiceString - 1, 1);
            }
        }

        private void SubstituaExpressao(string propriedade)
        {
            lock (_queryLang)
            {
                // The map is looked up by the part before the first dot, while the query object is
                // looked up by the whole name.
                string expressao = _metaDado.ObtenhaMapaPropriedade(propriedade.Split('.')[0]).ToString();
                ObjetoQuery objQuery = _metaDado.ObtenhaObjetoDeQueryDaPropriedade(propriedade);

                if (EhPropriedadeComposta(propriedade))
                    AdicioneJuncaoParaFiltro(objQuery);

                // Replaces every occurrence of the bracketed name, so a repeated property is
                // resolved in one pass.
                _queryLang = QueryLanguage.Replace("[" + propriedade + "]", expressao);
            }
        }

        private bool EhPropriedadeComposta(string prop)
        {
            return prop.Contains(".");
        }

        private void AdicioneJuncaoParaFiltro(ObjetoQuery objQuery)
        {
            AdicioneTabelas(objQuery.ListaDeTabelas);
            _objQueryPrincipal.AddJuncao(objQuery.ListaDeJoins);
            objQuery.ObtenhaListaMetadados().ForEach(AdicioneMetadado);
        }

        private void AdicioneTabelas(string ListaDeTabelas)
        {
            _objQueryPrincipal.AddTabela(ListaDeTabelas);
        }

        private void AdicioneMetadado(MetadadoAbstrato metadado)
        {
            _objQueryPrincipal.AdiconeMetadado(metadado);
        }

        private bool EhString(object valor)
        {
            return valor.GetType().UnderlyingSystemType.Name.Equals("String");
        }

        /// <summary>
        /// Efetua as substituições de propriedades da QueryLang.
        /// </summary>
        protected string SubstituaPropriedadesProtegido(ObjetoQuery objQueryPrincipal)
        {
            // Same steps as ObtenhaExpressaoProtegido without value substitution, so ?
            // placeholders stay in the returned text.
            _objQueryPrincipal = objQueryPrincipal;

            SubstituaPropriedades();

            return QueryLanguage;
        }

        /// <summary>
        /// Efetua as substituições de propriedades da QueryLang através da ExpressaoQuery informada.
        /// </summary>
        private void SubstituaPropriedades()
        {
            lock (_queryLang)
            {
                // Procura pelos delimitadores de início e fim da expressão
                while (true)
                {
                    // The first [ and the first ] are paired. The inner name is trimmed in the
                    // text before lookup so that [ Nome ] matches the Replace in
                    // SubstituaExpressao. The loop ends once either bracket is missing.
                    int indice1 = _queryLang.IndexOf("[");
                    int indice2 = _queryLang.IndexOf("]");
                    if (indice1 == -1 || indice2 == -1)
                    {
                        break;
                    }

                    string QueryExpression = _queryLang.Substring(indice1 + 1, indice2 - indice1 - 1);
                    _queryLang = _queryLang.Remove(indice1 + 1, indice2 - indice1 - 1).Insert(indice1 + 1, QueryExpression.Trim());
                    SubstituaExpressao(QueryExpression.Trim());
                }
            }
        }

    }

    [Serializable]
    public class Filtro : CustomizadorQuery
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        public Filtro(string stringqueryLang, object[] valores)
        {
            // The number of values must match the ? placeholders when the expression is built, or
            // SubstituaValores throws.
            this.QueryLanguage = stringqueryLang;
            this.Valores = valores;
        }
    }
}
