/*
 * Static helpers that create the layout parser and formatter strategies for type T.
 */
using BRIREVAN.Ajudantes.PreparadorDeDocumento;
using BRIREVAN.Enumeradores;
using BRIREVAN.Fabricas;
using BRIREVAN.Interfaces;
using BRIREVAN.Negocio.EstruturaHierarquicaDocumento;
using JalteTia.Utilitarios.Criadores;

namespace BRIREVAN.Fabricas
{
    public class FabricaDeConceitosBRIREVAN<T> : CriadorAbstrato
    {
        #region Métodos Estáticos

        /// <summary>
        /// Returns a new ParserLayoutDocumento&lt;T&gt; for any document type.
        /// </summary>
        public static IParserLayoutDocumento<T> CrieParserDocumento(EnumeradorTipoDocumento tipoDocumento)
        {
            return new ParserLayoutDocumento<T>();
        }

        /// <summary>
        /// Relies on the inherited Crie&lt;TP&gt; and casts its result; a result that is not an
        /// IEstrategiaDefinicaoFormatador makes the cast throw InvalidCastException.
        /// </summary>
        public static IEstrategiaDefinicaoFormatador CrieEstrategiaDefinicaoFormatador<TP>()
        {
            return (IEstrategiaDefinicaoFormatador)Crie<TP>();
        }
        #endregion
    }
}
