/*
 * Tells whether the current process name contains a fixed text; the static constructor computes
 * this once, and IsDesignMode returns the cached value.
 */
using System;
using System.Diagnostics;

namespace JalteTia.Apresentacao
{
    public class DesignModeUserControl
    {
        static private readonly bool isDesignMode;

        /// <summary>
        /// Construtor
        /// </summary>
        static DesignModeUserControl()
        {
            isDesignMode = !(Process.GetCurrentProcess().ProcessName.IndexOf("devenv") == -1);
        }

        /// <summary>
        /// IsDesignMode
        /// </summary>
        static public bool IsDesignMode
        {
            [DebuggerStepThrough]
            get
            {
                return isDesignMode;
            }
        }
    }
}
