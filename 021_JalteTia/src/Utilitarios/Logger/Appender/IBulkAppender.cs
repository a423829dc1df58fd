/*
 * Extends IAppender with a DoAppend overload that takes an array of events in a single call.
 */
using log4net.Core;

namespace JalteTia.Utilitarios.Logger.Appender
{
    public interface IBulkAppender:IAppender
    {
        void DoAppend(LoggingEvent[] loggingEvents);
    }
}
