using log4net.Util;

namespace JalteTia.Utilitarios.Logger
{
    /// <summary>
    /// The Global Context.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The <c>GlobalContext</c> provides a location for global debugging
    /// information to be stored
    /// </para>
    /// </remarks>
    public sealed class GlobalContext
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
        private GlobalContext()
        {
        }
        #endregion Private Constructor
        #region Public Static Properties

        /// <summary>
        /// The global properties map.
        /// </summary>
        public static GlobalContextProperties Properties
        {
            // The same instance is returned to every caller in the process.
            get { return s_properties; }
        }

        #endregion Public Static Properties

        #region Private Static Fields

        /// <summary>
        /// The log global context properties instance
        /// </summary>
        private static readonly GlobalContextProperties s_properties = log4net.GlobalContext.Properties;

        /// <summary>
        /// Initialize default properties
        /// </summary>
        static GlobalContext()
        {
            // Field initializers run before this body, so s_properties is already set here.
            // Readers must use this exact key string.
            Properties["JalteTia.Utilitarios.Logger.:HostName"] = SystemInfo.HostName;
        }

        #endregion Static Members Implementation
    }
}
