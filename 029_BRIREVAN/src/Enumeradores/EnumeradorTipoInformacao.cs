/*
 * Names four levels of digital information in a layout, document, block, record and field, as
 * JalteTia enumerator values with two-digit string codes 01 to 04 in that order, outermost first.
 */
using JalteTia.Enumeradores;

namespace BRIREVAN.Enumeradores
{
    public class EnumeradorTipoInformacao : EnumeradorAbstrato<EnumeradorTipoInformacao>
    {
        public EnumeradorTipoInformacao(object Id, string Descricao)
            : base(Id, Descricao)
        {

        }

        public EnumeradorTipoInformacao(object Id)
            : base(Id)
        {

        }

        /// <summary>
        /// Codes are strings with a leading zero, so "01" and the integer 1 are different ids.
        /// </summary>
        public static EnumeradorTipoInformacao DocumentoDigital
        {
            get { return new EnumeradorTipoInformacao("01", "Documento Digital"); }
        }

        public static EnumeradorTipoInformacao BlocoDigital
        {
            get { return new EnumeradorTipoInformacao("02", "Bloco Digital"); }
        }

        public static EnumeradorTipoInformacao RegistoDigital
        {
            get { return new EnumeradorTipoInformacao("03", "Registro Digital"); }
        }

        public static EnumeradorTipoInformacao CampoDigital
        {
            get { return new EnumeradorTipoInformacao("04", "Campo Digital"); }
        }
    }
}
