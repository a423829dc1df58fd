/*
 * Holds the root folders for NFe, CCe and MDFe files, and a WPF converter that maps enum members
 * to and from their text or integer form using the enum type passed as the converter parameter.
 */
namespace ZeusConector
{
    public static class Constantes
    {
        //Variáveis globais.
        public static string pathPrincipalNFe = @"C:\SABRE\NFe\";
        public static string pathPrincipalCCe = @"C:\SABRE\CCe\";
        public static string pathPrincipalMDFe = @"C:\SABRE\MDFe\";
    }

    public class EnumParaInteger : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// Parses the text of value into a member of the parameter's enum type, so a member name or
        /// a numeric string both work; without a Type parameter it returns null.
        /// </summary>
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            System.Enum retorno = null;
            var enumType = parameter as System.Type;
            if (enumType != null)
            {
                retorno = (System.Enum)System.Enum.Parse(enumType, value.ToString());
            }
            return retorno;
        }

        /// <summary>
        /// Returns the member's integer value, or 0 when the parameter is not a Type.
        /// </summary>
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var retorno = 0;
            var enumType = parameter as System.Type;
            if (enumType != null)
            {
                retorno = (int)System.Enum.Parse(enumType, value.ToString());
            }
            return retorno;
        }
    }
}
