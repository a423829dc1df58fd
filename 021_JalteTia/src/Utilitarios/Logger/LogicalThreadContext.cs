using log4net.Util;

namespace JalteTia.Utilitarios.Logger
{
    /// <summary>
    /// The logical thread context.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class provides contexts that are tied to the current logical thread.
    /// </para>
    /// </remarks>
    public sealed class LogicalThreadContext
    {
        #region Private Constructor

        /// <summary>
        /// Private Constructor.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Uses a private access modifier to prevent instantiation of this class.
        /// </para>
        /// </remarks>
        private LogicalThreadContext()
        {
        }

        #endregion Private Constructor

        #region Public Static Properties

        /// <summary>
        /// The thread properties map.
        /// </summary>
        public static LogicalThreadContextProperties Properties
        {
            // The same instance is returned on every call, from every thread.
            get { return s_properties; }
        }

        /// <summary>
        /// The thread stacks.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The repository for context stacks.
        /// </para>
        /// </remarks>
        public static LogicalThreadContextStacks Stacks
        {
            // Static initializers run in textual order. s_properties must stay declared before
            // s_stacks, which is built from it. Swapping them would pass null to
            // ThreadContextStacks.
            get { return s_stacks; }
        }

        #endregion Public Static Properties

        #region Private Static Fields

        /// <summary>
        /// The thread context properties instance
        /// </summary>
        private static readonly LogicalThreadContextProperties s_properties = log4net.LogicalThreadContext.Properties;

        /// <summary>
        /// The thread context stacks singleton instance
        /// </summary>
        private static readonly LogicalThreadContextStacks s_stacks = log4net.LogicalThreadContext.Stacks;

        #endregion Private Static Fields
    }
}
