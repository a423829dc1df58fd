/*
 * Shared format strings. The first two equal the patterns that BuilderData and BuilderHora use for
 * their fallback output.
 */
namespace BRIREVAN.Constantes
{
    public static class Formatos
    {
        public const string Formato_Data_yyyyMMdd = "yyyy/MM/dd";
        public const string Formato_Hora_hhmmss = "HH:mm:ss";
        public const string Formato_data_ddMMyyyy = "dd/MM/yyyy";
        public const string Formato_data_MMyyyy = "MM/yyyy";
    }
}
