/*
 * Extension methods that turn a bool into 1 or 0, either as text or as an integer.
 */
namespace JalteTia.Utilitarios
{
    public static class UtilitarioBooleano
    {
        public static string ToBit(this bool valor)
        {
            return (valor ? "1" : "0");
        }

        public static int ToInt(this bool valor)
        {
            return (valor ? 1 : 0);
        }
    }
}
