using System;
using System.Windows.Forms;

namespace nfe.Adapter
{
    /// <summary>
    /// Sets up Windows Forms rendering only; no form is started.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Ponto de entrada principal para o aplicativo.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Must run before any window is created, or the styles are not applied to it.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
        }
    }
}
