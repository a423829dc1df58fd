/*
 * Named log target that receives log4net LoggingEvent objects one at a time and can be closed.
 */
using log4net.Core;

namespace JalteTia.Utilitarios.Logger.Appender
{
    public interface IAppender
    {
        void Close();
        void DoAppend(LoggingEvent loggingEvent);
        string Name { get; set; }
    }
}
