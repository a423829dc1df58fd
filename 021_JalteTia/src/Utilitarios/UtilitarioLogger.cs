/*
 * Writes log4net messages at info, debug, error or warning level under a logger named for the
 * caller's type.
 */
using System.Reflection;
using log4net;

namespace JalteTia.Utilitarios
{
    public class UtilitarioLogger
    {
        #region Atributos, Padrão Singleton

        /// <summary>
        /// Starts as this class's own logger; each method overwrites this shared field with the
        /// logger for its tipo before writing.
        /// </summary>
        private static ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        public static void EscrevaLogInfo(string mensagem, System.Type tipo)
        {
            log = LogManager.GetLogger(tipo);
            log.Info(mensagem);
        }

        public static void EscrevaLogDebug(string mensagem, System.Type tipo)
        {
            log = LogManager.GetLogger(tipo);
            log.Debug(mensagem);
        }

        public static void EscrevaLogErro(string mensagem, System.Type tipo)
        {
            log = LogManager.GetLogger(tipo);
            log.Error(mensagem);
        }

        public static void EscrevaLogAlerta(string mensagem, System.Type tipo)
        {
            log = LogManager.GetLogger(tipo);
            log.Warn(mensagem);
        }
    }
}
