/*
 * Collects shared string constants: the name of a configuration XML file and several fixed marker
 * keys, most with a ___@ or @@$$ prefix. Every piece of code that uses one of them refers to the
 * same literal text.
 */
namespace JalteTia.Base.Constantes
{
    public class Constantes
    {
        #region Atributos

        public const string ARQUIVO_CONFIGURACAO = "Propriedades.SistemaSabre.xml";
        public const string ID_TEXTPROPERTY = "___@ID_TEXTPROPERTY";
        public const string ID_GLOBALIZACAO = "___@ID_GLOBALIZATION";
        public const string ID_PROPBIND = "___@ID_PROPBIND";
        public const string ID_UNIQIDCAMPOSENHA = "___@ID_UNIQIDCPOSENHA";
        public const string ID_OBRIGATORIO = "___@ID_OBRIGATORIO";
        public const string ID_INCONSISTENTE = "___@ID_INCONSISTENTE";
        public const string STRING_TROCA_INTERROGACAO = "(½ºº¿¿ºº¬¬º¿¿¿¬½½¬¬½½)";
        public const string OBJETO_ATUAL_SEARCH = "@@$$_KEY_OBJETO_ATUAL_PESQUISA__";

        #endregion
    }
}
