namespace MivoZa.CIH_WinForms.Properties
{
    /// <summary>
    /// The program's images. The main window's background picture was not shipped, so it reads
    /// as none.
    /// </summary>
    internal static class Resources
    {
        internal static System.Drawing.Bitmap backgroundAlvavex
        {
            get { return null; }
        }
    }
}
