/*
 * Serves a file whose app-relative path has the form ~/App_Resource/<assembly file>/<resource
 * name>. It loads that assembly from the bin folder and opens the named manifest resource stream.
 */
using System;
using System.IO;
using System.Reflection;
using System.Web;

namespace JalteTia.Apresentacao.Web.Controles
{
    internal class AssemblyResourceVirtualFile : System.Web.Hosting.VirtualFile
    {
        private String path;
        public AssemblyResourceVirtualFile(string virtualPath)
            : base(virtualPath)
        {
            this.path = VirtualPathUtility.ToAppRelative(virtualPath);
        }

        public override System.IO.Stream Open()
        {
            // Example: "~/App_Resource/Lib.dll/Lib.menu.js" splits into "~", "App_Resource",
            // "Lib.dll" and "Lib.menu.js", so parts[2] is the assembly file and parts[3] the
            // resource name; any later segments are ignored.
            String[] parts = this.path.Split('/');

            String assemblyDLL = parts[2];
            String resourceName = parts[3];
            assemblyDLL = Path.Combine(HttpRuntime.BinDirectory, assemblyDLL);
            Assembly assembly = Assembly.LoadFile(assemblyDLL);
            if (assembly != null)
            {
                return assembly.GetManifestResourceStream(resourceName);
            }
            return null;
        }
    }
}
